using CommunityToolkit.Mvvm.ComponentModel;

namespace WorkSpacesClient.Windows.WindowManager
{
    /// <summary>
    /// A monitor drawn in the monitor picker: the user selects it for full screen, and the window
    /// manager enables only the monitors that keep the selection in one piece.
    /// </summary>
    public class MonitorCanvasItem : ObservableObject
    {
        private bool _isSelected;
        private bool _isEnabled = true;

        public MonitorCanvasItem(string name, MonitorWrapper monitor, int number)
        {
            Name = name;
            Monitor = monitor;
            Number = number;
        }

        public string Name { get; }
        public MonitorWrapper Monitor { get; }
        public int Number { get; }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set => SetProperty(ref _isEnabled, value);
        }
    }
}
