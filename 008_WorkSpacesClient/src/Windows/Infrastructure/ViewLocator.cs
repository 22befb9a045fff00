using System;
using System.Windows;
using System.Windows.Controls;

namespace WorkSpacesClient.Windows.Infrastructure
{
    /// <summary>
    /// Finds the view of a view model by name (XViewModel shows in XView, in the same namespace)
    /// and binds it to the view model. A view model without a view is shown in a plain
    /// ContentControl.
    /// </summary>
    public static class ViewLocator
    {
        public static FrameworkElement CreateView(object viewModel)
        {
            var viewModelType = viewModel.GetType();
            var viewName = viewModelType.FullName.Substring(0, viewModelType.FullName.Length - "Model".Length);
            var viewType = viewModelType.Assembly.GetType(viewName, false, true);
            var view = viewType != null && typeof(FrameworkElement).IsAssignableFrom(viewType)
                ? (FrameworkElement)Activator.CreateInstance(viewType)
                : new ContentControl { Content = viewModel };
            view.DataContext = viewModel;
            return view;
        }
    }
}
