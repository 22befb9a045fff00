/*
 * Plain data holders for persisted client settings: saved window geometry, proxy details,
 * admin-versus-local setting pairs, and peripheral redirection state for DCV sessions. Several
 * properties guard their backing fields with setters that drop null, so an assigned null leaves
 * the previous or default value in place rather than clearing it.
 */
namespace WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase
{
    public class Position
    {
        public int X { get; set; }

        public int Y { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public bool IsMaximized { get; set; }
    }

    public class ProxyPersistenceEntity
    {
        public bool UseProxy = false;
        public bool NoProxy = false;

        private string _proxyAddress = "127.0.0.1";
        public string ProxyAddress
        {
            get => _proxyAddress;
            set
            {
                if (value == null)
                {
                    return;
                }
                _proxyAddress = value;
            }
        }

        private string _proxyPort = "8080";
        public string ProxyPort
        {
            get => _proxyPort;
            set
            {
                if (value == null)
                {
                    return;
                }
                _proxyPort = value;
            }
        }
    }

    /// <summary>
    /// Pairs a locally stored value of any type with an admin flag that starts as true until
    /// something assigns it.
    /// </summary>
    public class DirectorySettingPersistenceEntity<T>
    {
        public T LocalSetting;
        public bool AdminSetting = true;
    }

    public class AutoLogUploadPersistenceEntity
    {
        public DirectorySettingPersistenceEntity<bool> AutoLogUploadSetting;
    }

    /// <summary>
    /// Video input defaults to disabled with an empty device name, and audio input defaults to
    /// enabled on "Microphone". Both setters ignore null, so VideoInSettings and AudioInSettings
    /// are never null and callers can read their members without checks.
    /// </summary>
    public class DCVSessionPeripheralSettingsPersistenceEntity
    {
        private PeripheralDeviceSettingPersistenceEntity _videoInSettings = new PeripheralDeviceSettingPersistenceEntity()
        {
            Enabled = false,
            DeviceName = ""
        };
        private PeripheralDeviceSettingPersistenceEntity _audioInSettings = new PeripheralDeviceSettingPersistenceEntity()
        {
            Enabled = true,
            DeviceName = "Microphone"
        };
        private bool _rememberStateSettings = false;

        public PeripheralDeviceSettingPersistenceEntity VideoInSettings
        {
            get => _videoInSettings;
            set
            {
                if (value == null)
                {
                    return;
                }
                _videoInSettings = value;
            }
        }

        public PeripheralDeviceSettingPersistenceEntity AudioInSettings
        {
            get => _audioInSettings;
            set
            {
                if (value == null)
                {
                    return;
                }
                _audioInSettings = value;
            }
        }

        public bool RememberStateSettings
        {
            get => _rememberStateSettings;
            set => _rememberStateSettings = value;
        }
    }

    public class PeripheralDeviceSettingPersistenceEntity
    {
        public bool Enabled;

        public string DeviceName;
    }
}
