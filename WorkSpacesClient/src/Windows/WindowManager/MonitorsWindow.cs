/*
 * Builds the monitor picker entirely in code. An ItemsControl lays out one toggle per monitor on a
 * Canvas, sized and placed from the monitor's Width, Height, X and Y. A Viewbox scales that whole
 * virtual desktop down to a fixed area. Every binding resolves against the window's DataContext,
 * which must provide Monitors, VirtualSize and PrepareFullScreenOnSelectedMonitorsCommand; the
 * names come from WpfWindowManager's members, and the window never sets its DataContext itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DataBinding = System.Windows.Data.Binding;

namespace WorkSpacesClient.Windows.WindowManager
{
    /// <summary>
    /// The monitor picker: one toggle per monitor of the window manager's layout, placed as on
    /// the desktop, and the button that applies full screen on the selected ones.
    /// </summary>
    public class MonitorsWindow : Window
    {
        /// <summary>
        /// Starts disabled. As a public field, it can be reached from outside the window.
        /// </summary>
        public readonly Button applyButton = new Button { Content = "Apply", Margin = new Thickness(8), IsEnabled = false };

        public MonitorsWindow()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            var monitors = new ItemsControl();
            // Each monitor becomes one item; the item's own bindings below then resolve against
            // its MonitorCanvasItem.
            monitors.SetBinding(ItemsControl.ItemsSourceProperty, new DataBinding(nameof(WpfWindowManager.Monitors)));
            var canvas = new FrameworkElementFactory(typeof(Canvas));
            monitors.ItemsPanel = new ItemsPanelTemplate(canvas);
            var toggle = new FrameworkElementFactory(typeof(ToggleButton));
            toggle.SetBinding(ContentControl.ContentProperty, new DataBinding(nameof(MonitorCanvasItem.Name)));
            // ToggleButton.IsChecked binds two-way by default, so clicking a toggle writes
            // IsSelected back to the item.
            toggle.SetBinding(ToggleButton.IsCheckedProperty, new DataBinding(nameof(MonitorCanvasItem.IsSelected)));
            toggle.SetBinding(IsEnabledProperty, new DataBinding(nameof(MonitorCanvasItem.IsEnabled)));
            toggle.SetBinding(WidthProperty, new DataBinding("Monitor.Width"));
            toggle.SetBinding(HeightProperty, new DataBinding("Monitor.Height"));
            monitors.ItemTemplate = new DataTemplate { VisualTree = toggle };
            // Canvas.Left and Canvas.Top have to sit on the ContentPresenter wrapping each item,
            // because that wrapper is the Canvas's direct child; set on the toggle, they would
            // have no effect.
            monitors.ItemContainerStyle = new Style(typeof(ContentPresenter))
            {
                Setters =
                {
                    new Setter(Canvas.LeftProperty, new DataBinding("Monitor.X")),
                    new Setter(Canvas.TopProperty, new DataBinding("Monitor.Y")),
                }
            };
            // The Viewbox keeps its default uniform stretch. For example, a 3840×1080 virtual size
            // scales by min(480/3840, 270/1080) = 0.125, and is drawn 480×135.
            var viewbox = new Viewbox { Width = 480, Height = 270, Child = monitors };
            monitors.SetBinding(WidthProperty, new DataBinding("VirtualSize.Width"));
            monitors.SetBinding(HeightProperty, new DataBinding("VirtualSize.Height"));
            // Apply runs the manager's command, which acts on the items whose IsSelected is true.
            applyButton.SetBinding(ButtonBase.CommandProperty, new DataBinding(nameof(WpfWindowManager.PrepareFullScreenOnSelectedMonitorsCommand)));
            var panel = new StackPanel();
            panel.Children.Add(viewbox);
            panel.Children.Add(applyButton);
            Content = panel;
        }
    }
}
