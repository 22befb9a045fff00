/*
 * Hosts the proxy settings dialog's XAML and supplies a converter that shows an element when a
 * bound flag is false and collapses it when the flag is true.
 */
using WorkSpacesClient.Common.Services.Localization;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Autofac;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.ProxyUseCase;
using WPFCustomMessageBox;
using WorkSpacesClient.Windows.Infrastructure;

namespace WorkSpacesClient.Windows.UseCases.ProxyUseCase
{
    /// <summary>
    /// Interaction logic for ProxyView.xaml
    /// </summary>
    public partial class ProxyView : UserControl
    {
        public ProxyView()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Works one way only. Convert casts the value straight to bool, so a null or non-bool binding
    /// source throws, and ConvertBack always throws NotSupportedException.
    /// </summary>
    public class InvertBoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (bool)value ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
