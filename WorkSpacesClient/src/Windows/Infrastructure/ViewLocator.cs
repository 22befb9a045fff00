using System;
using System.Windows;
using System.Windows.Controls;

namespace WorkSpacesClient.Windows.Infrastructure
{
    /// <summary>
    /// Finds the view of a view model by name (XViewModel shows in XView, in the same namespace)
    /// and binds it to the view model. A view model without a view of its own shows in its base
    /// class's view (BaseWorkspaceStatusViewModel`1 in BaseWorkspaceStatusView); one without any in a
    /// plain ContentControl.
    /// </summary>
    public static class ViewLocator
    {
        public static FrameworkElement CreateView(object viewModel)
        {
            Type viewType = null;
            for (var type = viewModel.GetType(); viewType == null && type != null && type.Name.Split('`')[0].EndsWith("ViewModel"); type = type.BaseType)
            {
                var name = type.Namespace + "." + type.Name.Split('`')[0];
                viewType = type.Assembly.GetType(name.Substring(0, name.Length - "Model".Length), false, true);
            }
            var view = viewType != null && typeof(FrameworkElement).IsAssignableFrom(viewType)
                ? (FrameworkElement)Activator.CreateInstance(viewType)
                : new ContentControl { Content = viewModel };
            view.DataContext = viewModel;
            return view;
        }
    }
}
