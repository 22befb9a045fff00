/*
 * Shows a network health dialog with six rows (network, internet, WorkSpaces, TCP, UDP, round-trip
 * time), each made of a label and an icon loaded from HealthCheckView.glade. The presenter pushes
 * results through SetStatuses, which queues LoadStatuses on the GTK main loop. LoadStatuses walks
 * the list by position, casting each index to HealthCheckName. LoadStatusStringAndIcon picks a
 * localized string, icon and text colour for each result, and UpdateImageAndText writes them into
 * the matching row. Region and IsStreaming are static, so values set through one instance apply to
 * every instance. Localize rebuilds every string table and redraws the rows when the language
 * changes.
 */
using Gtk;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.HealthCheckUseCase;
using WorkSpacesClient.Gtk.Infrastructure;
using Pango;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;
using WorkSpacesClient.Common.Services.Localization;

namespace WorkSpacesClient.Gtk.UseCases.HealthCheckUseCase
{
    public class HealthCheckView : GtkViewBase<IHealthCheckPresenterInput>, IHealthCheckPresenterOutput, IDialogView
    {
        #region Image filenames

        /// <summary>
        /// These relative paths are appended to GtkDevice.AssetsDirectory by plain string
        /// concatenation, so that directory string must end with a path separator.
        /// </summary>
        protected const string PathToSuccessImage = "icon/Success.png";
        protected const string PathToConnectingImage = "icon/ias-spinner.gif";
        protected const string PathToErrorImage = "icon/Error.png";
        protected const string PathToEmptyImage = "icon/Empty.png";
        protected const string PathToWarningImage = "icon/Warning.png";

        #endregion Image filenames

        /// <summary>
        /// Must equal the Name of the round-trip row in the list box, because
        /// RemoveAllButStreamingHealthCheck keeps only the child with this name.
        /// </summary>
        private const string ROUND_TRIP_TIME_WIDGET_NAME = "_roundTripTime";
        /// <summary>
        /// Filled into the TCP and UDP strings once, when the tables are built, not at display
        /// time.
        /// </summary>
        private const string PORT_TCP = "4172";
        private const string PORT_UDP = "4172";

        /// <summary>
        /// Latest results, indexed by position. It starts empty, so LoadStatuses draws nothing
        /// until SetStatuses supplies a list; a null list is also skipped.
        /// </summary>
        private List<HealthCheckResultType> _statuses = new List<HealthCheckResultType>();
        /// <summary>
        /// Static with a private setter: it is written through SetRegion or SetIsStreaming on any
        /// instance and read by every instance.
        /// </summary>
        public static string Region { get; private set; }
        public static bool IsStreaming { get; private set; }
        /// <summary>
        /// Passed as the second format argument, {1}, for success, warning and failure rows;
        /// string.Format ignores it for text without that placeholder.
        /// </summary>
        public string RoundTripTime { get; set; }
        public string DcvConnectionGatewayType { get; set; }

        /// <summary>
        /// Foreground attribute inserted into a label for success, warning and failure results;
        /// TextColorUnknown is used for unknown and unavailable results.
        /// </summary>
        private Pango.AttrForeground TextColorKnown = new Pango.AttrForeground(22, 25, 31);
        private Pango.AttrForeground TextColorUnknown = new Pango.AttrForeground(135, 149, 150);

        #region Health Check Strings 

        /// <summary>
        /// Each table has one entry per HealthCheckName value from 0 to 5, in enum order, and
        /// LoadStatusStringAndIcon indexes it by that value. The text is read from LocalizedStrings
        /// when the field initializers run, so the tables show the language active at construction
        /// until Localize rebuilds them.
        /// </summary>
        private string[] _inProgressStringsData = new string[]
        {
            LocalizedStrings.CONNECTION_IN_PROGRESS_NETWORK,
            LocalizedStrings.CONNECTION_IN_PROGRESS_INTERNET,
            LocalizedStrings.CONNECTION_IN_PROGRESS_WORKSPACES,
            string.Format(LocalizedStrings.CONNECTION_IN_PROGRESS_TCP, PORT_TCP),
            string.Format(LocalizedStrings.CONNECTION_IN_PROGRESS_UDP, PORT_UDP),
            LocalizedStrings.CONNECTION_IN_PROGRESS_ROUND_TRIP_TIME,
        };

        private string[] _successStringsData = new string[]
        {
            LocalizedStrings.CONNECTION_SUCCESS_NETWORK,
            LocalizedStrings.CONNECTION_SUCCESS_INTERNET,
            LocalizedStrings.CONNECTION_SUCCESS_WORKSPACES,
            string.Format(LocalizedStrings.CONNECTION_SUCCESS_TCP, PORT_TCP),
            string.Format(LocalizedStrings.CONNECTION_SUCCESS_UDP, PORT_UDP),
            LocalizedStrings.CONNECTION_SUCCESS_ROUND_TRIP_TIME
        };

        private string[] _failureStringsData = new string[]
        {
            LocalizedStrings.NO_CONNECTION_NETWORK,
            LocalizedStrings.NO_CONNECTION_INTERNET,
            LocalizedStrings.NO_CONNECTION_WORKSPACES,
            string.Format(LocalizedStrings.NO_CONNECTION_TCP, PORT_TCP),
            string.Format(LocalizedStrings.NO_CONNECTION_UDP, PORT_UDP),
            LocalizedStrings.NO_CONNECTION_ROUND_TRIP_TIME
        };

        private string[] _unavailableStringsData = new string[]
        {
            LocalizedStrings.CONNECTION_UNAVAILABLE_NETWORK,
            LocalizedStrings.CONNECTION_UNAVAILABLE_INTERNET,
            LocalizedStrings.CONNECTION_UNAVAILABLE_WORKSPACES,
            string.Format(LocalizedStrings.CONNECTION_UNAVAILABLE_TCP, PORT_TCP),
            string.Format(LocalizedStrings.CONNECTION_UNAVAILABLE_UDP, PORT_UDP),
            LocalizedStrings.CONNECTION_UNAVAILABLE_ROUND_TRIP_TIME
        };

        /// <summary>
        /// Only the round-trip row has warning text; indexes 0 to 4 hold null.
        /// </summary>
        private string[] _warningStringsData = new string[]
        {
            null,
            null,
            null,
            null,
            null,
            LocalizedStrings.NO_CONNECTION_WARNING_ROUND_TRIP_TIME
        };

        #endregion Health Check Strings 

        #region Gtk UI Objects 
        /// <summary>
        /// Filled by name from the glade file when builder.Autoconnect runs in the private
        /// constructor. Each check has one image and one label.
        /// </summary>
        [global::Gtk.Builder.Object] global::Gtk.Image _networkImage;
        [global::Gtk.Builder.Object] global::Gtk.Image _internetImage;
        [global::Gtk.Builder.Object] global::Gtk.Image _workSpacesImage;
        [global::Gtk.Builder.Object] global::Gtk.Image _tcpImage;
        [global::Gtk.Builder.Object] global::Gtk.Image _udpImage;
        [global::Gtk.Builder.Object] global::Gtk.Image _roundTripTimeImage;
        [global::Gtk.Builder.Object] global::Gtk.Label _networkText;
        [global::Gtk.Builder.Object] global::Gtk.Label _internetText;
        [global::Gtk.Builder.Object] global::Gtk.Label _workSpacesText;
        [global::Gtk.Builder.Object] global::Gtk.Label _tcpText;
        [global::Gtk.Builder.Object] global::Gtk.Label _udpText;
        [global::Gtk.Builder.Object] global::Gtk.Label _roundTripTimeText;
        [global::Gtk.Builder.Object] global::Gtk.Box _healthCheckBox;
        /// <summary>
        /// Holds the row widgets; while streaming, every row except the round-trip row is removed
        /// from it.
        /// </summary>
        [global::Gtk.Builder.Object] global::Gtk.ListBox _healthCheckListBox;

        #endregion Gtk UI Objects 

        #region Initialization 

        /// <summary>
        /// Lookup lists, copied from the arrays above in the public constructor and again in
        /// Localize. They stay null until the public constructor body runs.
        /// </summary>
        private List<string> _inProgressStrings;
        private List<string> _successStrings;
        private List<string> _failureStrings;
        private List<string> _warningStrings;
        private List<string> _unavailableStrings;

        /// <summary>
        /// The chained private constructor runs first, so every builder-bound field is set before
        /// this body uses it. The body then puts all six rows in the in-progress state with the
        /// spinner icon.
        /// </summary>
        public HealthCheckView() : this(new Builder("HealthCheckView.glade")) 
        {
            _inProgressStrings = new List<string>(_inProgressStringsData);
            _successStrings = new List<string>(_successStringsData);
            _failureStrings = new List<string>(_failureStringsData);
            _warningStrings = new List<string>(_warningStringsData);
            _unavailableStrings = new List<string>(_unavailableStringsData);

            _networkImage.File = GtkDevice.AssetsDirectory + PathToConnectingImage;
            _internetImage.File = GtkDevice.AssetsDirectory + PathToConnectingImage;
            _workSpacesImage.File = GtkDevice.AssetsDirectory + PathToConnectingImage;
            _tcpImage.File = GtkDevice.AssetsDirectory + PathToConnectingImage;
            _udpImage.File = GtkDevice.AssetsDirectory + PathToConnectingImage;
            _roundTripTimeImage.File = GtkDevice.AssetsDirectory + PathToConnectingImage;

            _networkText.Text = LocalizedStrings.CONNECTION_IN_PROGRESS_NETWORK;
            _internetText.Text = LocalizedStrings.CONNECTION_IN_PROGRESS_INTERNET;
            _workSpacesText.Text = LocalizedStrings.CONNECTION_IN_PROGRESS_WORKSPACES;
            _tcpText.Text = string.Format(LocalizedStrings.CONNECTION_IN_PROGRESS_TCP, PORT_TCP);
            _udpText.Text = string.Format(LocalizedStrings.CONNECTION_IN_PROGRESS_UDP, PORT_UDP);
            _roundTripTimeText.Text = LocalizedStrings.CONNECTION_IN_PROGRESS_ROUND_TRIP_TIME;
        }

        /// <summary>
        /// Passes the native handle of the glade object named HealthCheckView to the base view,
        /// then lets Autoconnect fill the [Builder.Object] fields from the same builder.
        /// </summary>
        private HealthCheckView(Builder builder) : base(
            builder.GetObject("HealthCheckView").Handle)
        {
            builder.Autoconnect(this);
        }

        public Task InitializeAsync(ProxySettings proxySettings)
        {
            // Returns an already completed task, so awaiting it finishes at once.
            return Task.CompletedTask;
        }

        public void SetRegion(string localizedRegion)
        {
            // Stored in the static Region and used as {0} the next time rows are formatted; rows
            // already drawn keep their text until LoadStatuses runs again.
            Region = localizedRegion;
        }

        public void SetMessagingAssets(string messagingDescription, string cssEndpoint)
        {
        }

        public void SetIsStreaming(bool isStreaming)
        {
            // Changes what LoadStatuses draws: while true, only the round-trip row is filled and
            // the other rows are removed from the list box.
            IsStreaming = isStreaming;
        }

        public void SetIsAuthenticated(bool isAuthenticated)
        {
        }

        /// <summary>
        /// Called when re-localizing the program
        /// Updates the language values to reflect changes
        /// </summary>
        private void Localize()
        {
            // Rebuilds the arrays from LocalizedStrings in the current language, then the lists
            // from the arrays, then redraws. This order is needed because the lists are copies of
            // the arrays, so rebuilding only the arrays would leave the old text in use.
            _inProgressStringsData = new string[]
            {
                LocalizedStrings.CONNECTION_IN_PROGRESS_NETWORK,
                LocalizedStrings.CONNECTION_IN_PROGRESS_INTERNET,
                LocalizedStrings.CONNECTION_IN_PROGRESS_WORKSPACES,
                string.Format(LocalizedStrings.CONNECTION_IN_PROGRESS_TCP, PORT_TCP),
                string.Format(LocalizedStrings.CONNECTION_IN_PROGRESS_UDP, PORT_UDP),
                LocalizedStrings.CONNECTION_IN_PROGRESS_ROUND_TRIP_TIME,
            };

            _successStringsData = new string[]
            {
                LocalizedStrings.CONNECTION_SUCCESS_NETWORK,
                LocalizedStrings.CONNECTION_SUCCESS_INTERNET,
                LocalizedStrings.CONNECTION_SUCCESS_WORKSPACES,
                string.Format(LocalizedStrings.CONNECTION_SUCCESS_TCP, PORT_TCP),
                string.Format(LocalizedStrings.CONNECTION_SUCCESS_UDP, PORT_UDP),
                LocalizedStrings.CONNECTION_SUCCESS_ROUND_TRIP_TIME
            };

            _failureStringsData = new string[]
            {
                LocalizedStrings.NO_CONNECTION_NETWORK,
                LocalizedStrings.NO_CONNECTION_INTERNET,
                LocalizedStrings.NO_CONNECTION_WORKSPACES,
                string.Format(LocalizedStrings.NO_CONNECTION_TCP, PORT_TCP),
                string.Format(LocalizedStrings.NO_CONNECTION_UDP, PORT_UDP),
                LocalizedStrings.NO_CONNECTION_ROUND_TRIP_TIME
            };

            _unavailableStringsData = new string[]
            {
                LocalizedStrings.CONNECTION_UNAVAILABLE_NETWORK,
                LocalizedStrings.CONNECTION_UNAVAILABLE_INTERNET,
                LocalizedStrings.CONNECTION_UNAVAILABLE_WORKSPACES,
                string.Format(LocalizedStrings.CONNECTION_UNAVAILABLE_TCP, PORT_TCP),
                string.Format(LocalizedStrings.CONNECTION_UNAVAILABLE_UDP, PORT_UDP),
                LocalizedStrings.CONNECTION_UNAVAILABLE_ROUND_TRIP_TIME
            };

            _warningStringsData = new string[]
            {
                null,
                null,
                null,
                null,
                null,
                LocalizedStrings.NO_CONNECTION_WARNING_ROUND_TRIP_TIME
            };

            _inProgressStrings = new List<string>(_inProgressStringsData);
            _successStrings = new List<string>(_successStringsData);
            _failureStrings = new List<string>(_failureStringsData);
            _warningStrings = new List<string>(_warningStringsData);
            _unavailableStrings = new List<string>(_unavailableStringsData);
            // Redraws from the stored _statuses, so visible rows switch language without waiting
            // for new results.
            LoadStatuses();
        }

        #endregion Initialization 

        public void ShowErrorWithRetry(string localizedMessage)
        {
        }

        public void ShowErrorWithoutRetry(string localizedMessage)
        {
        }

        #region Health Checking 

        public void SetStatuses(List<HealthCheckResultType> statuses)
        {
            // Replaces the stored results, then queues the redraw with Application.Invoke so the
            // widgets are updated on the GTK main thread even when the presenter calls from
            // another thread.
            _statuses = statuses;
            Application.Invoke((s, a) => { LoadStatuses(); });
        }

        private void LoadStatuses()
        {
            _healthCheckBox.SetSizeRequest(42, 13);
            if (_statuses != null)
            {
                // Position i in the list is treated as the HealthCheckName with value i, so the
                // presenter must order results the way the enum does. The General entry at index 6
                // is skipped.
                for (int i = 0; i < _statuses.Count; i++)
                {
                    if (!((HealthCheckName)i).Equals(HealthCheckName.General))
                    {
                        // Example with seven results while streaming: indexes 0 to 4 each call
                        // RemoveAllButStreamingHealthCheck, index 5 fills the round-trip row, and
                        // index 6 is skipped. When not streaming, indexes 0 to 5 each fill their
                        // own row.
                        if (IsStreaming)
                        {
                            if (((HealthCheckName)i).Equals(HealthCheckName.RoundTripTime))
                            {
                                LoadStatusStringAndIcon(_statuses[i], (HealthCheckName)i);
                            }
                            else
                            {
                                RemoveAllButStreamingHealthCheck();
                            }
                        }
                        else
                        {
                            LoadStatusStringAndIcon(_statuses[i], (HealthCheckName)i);
                        }
                    }
                }
            }
        }

        private void RemoveAllButStreamingHealthCheck()
        {
            // Removes every list box child whose Name differs from ROUND_TRIP_TIME_WIDGET_NAME.
            foreach (Widget widget in _healthCheckListBox.AllChildren)
            {
                if (widget.Name != ROUND_TRIP_TIME_WIDGET_NAME)
                {
                    _healthCheckListBox.Remove(widget);
                }
            }
        }

        /// <summary>
        /// Loads the status string and icon to use based on result and health check type
        /// </summary>
        /// <param name="healthCheckResultType">The result of the health check attempted</param>
        /// <param name="healthCheckName">The type of health check that is being updated</param>
        private void LoadStatusStringAndIcon(HealthCheckResultType healthCheckResultType, HealthCheckName healthCheckName)
        {
            var statusString = "";
            var icon = "";
            AttrForeground textColor;
            // Success uses the success text, success icon and known colour. Unknown uses the
            // in-progress text, empty icon and unknown colour. Warning uses the warning text and
            // warning icon. Unavailable uses the unavailable text and the empty icon. Any other
            // result falls through to the failure text and error icon.
            if (healthCheckResultType.Equals(HealthCheckResultType.Success))
            {
                // Region fills {0} and RoundTripTime fills {1}; for example, the round-trip
                // success text receives the measured time, while rows without {1} ignore it.
                statusString = string.Format(_successStrings[(int)healthCheckName], Region, RoundTripTime);
                icon = GetPathToSuccessImage();
                textColor = TextColorKnown;
            }
            else if (healthCheckResultType.Equals(HealthCheckResultType.Unknown))
            {
                // Unknown and Unavailable pass only Region as a format argument.
                statusString = string.Format(_inProgressStrings[(int)healthCheckName], Region);
                icon = GetPathToEmptyImage();
                textColor = TextColorUnknown;
            }
            else if (healthCheckResultType.Equals(HealthCheckResultType.Warning))
            {
                statusString = string.Format(_warningStrings[(int)healthCheckName], Region, RoundTripTime);
                icon = GetPathToWarningImage();
                textColor = TextColorKnown;
            }
            else if (healthCheckResultType.Equals(HealthCheckResultType.Unavailable))
            {
                statusString = string.Format(_unavailableStrings[(int)healthCheckName], Region);
                icon = GetPathToEmptyImage();
                textColor = TextColorUnknown;
            }
            else
            {
                statusString = string.Format(_failureStrings[(int)healthCheckName], Region, RoundTripTime);
                icon = GetPathToErrorImage();
                textColor = TextColorKnown;
            }

            UpdateImageAndText(healthCheckName, statusString, icon, textColor);
        }

        #endregion Health Checking 

        #region Loading Images and Text 
        /// <summary>
        /// Updates the widgets associated with the health check type based on the statusString and image given 
        /// </summary>
        /// <param name="healthCheckName">The name of the health check being updated</param>
        /// <param name="textField">The string to place in the health check text label</param>
        /// <param name="imagePath">The path of the image to use to place in the health check image</param>
        private void UpdateImageAndText(HealthCheckName healthCheckName, string textField, string imagePath, AttrForeground textColor)
        {
            // Each branch left-aligns the label, sets its text, inserts the colour attribute and
            // swaps the icon file. Any name other than the five checked here, RoundTripTime
            // included, goes to the round-trip row.
            if (healthCheckName.Equals(HealthCheckName.Network))
            {
                _networkText.Xalign = 0;
                _networkText.Text = textField;
                _networkText.Attributes.Insert(textColor);
                _networkImage.File = imagePath;
            }
            else if (healthCheckName.Equals(HealthCheckName.Internet))
            {
                _internetText.Xalign = 0;
                _internetText.Text = textField;
                _internetText.Attributes.Insert(textColor);
                _internetImage.File = imagePath;
            }
            else if (healthCheckName.Equals(HealthCheckName.WorkSpaces))
            {
                _workSpacesText.Xalign = 0;
                _workSpacesText.Text = textField;
                _workSpacesText.Attributes.Insert(textColor);
                _workSpacesImage.File = imagePath;
            }
            else if (healthCheckName.Equals(HealthCheckName.Tcp))
            {
                _tcpText.Xalign = 0;
                _tcpText.Text = textField;
                _tcpText.Attributes.Insert(textColor);
                _tcpImage.File = imagePath;
            }
            else if (healthCheckName.Equals(HealthCheckName.Udp))
            {
                _udpText.Xalign = 0;
                _udpText.Text = textField;
                _udpText.Attributes.Insert(textColor);
                _udpImage.File = imagePath;
            }
            else
            {
                _roundTripTimeText.Xalign = 0;
                _roundTripTimeText.Text = textField;
                _roundTripTimeText.Attributes.Insert(textColor);
                _roundTripTimeImage.File = imagePath;
            }
        }
        #endregion Loading Images and Text

        #region File retrieval
        /// <summary>
        /// Absolute icon paths, built the same way as the spinner paths in the constructor.
        /// </summary>
        private string GetPathToSuccessImage()
        {
            return GtkDevice.AssetsDirectory + PathToSuccessImage;
        }

        private string GetPathToErrorImage()
        {
            return GtkDevice.AssetsDirectory + PathToErrorImage;
        }

        private string GetPathToEmptyImage()
        {
            return GtkDevice.AssetsDirectory + PathToEmptyImage;
        }

        private string GetPathToWarningImage()
        {
            return GtkDevice.AssetsDirectory + PathToWarningImage;
        }
        #endregion File retrieval

        #region IDialogView
        /// <summary>
        /// Dialog contract: no action callback, a title from LocalizedStrings.NETWORK_DIALOG, and
        /// empty action and cancel labels.
        /// </summary>
        public Action<DialogActionArgs> OnAction => null;
        public string DialogTitle => LocalizedStrings.NETWORK_DIALOG;
        public string ActionName => string.Empty;
        public string CancelName => string.Empty;
        #endregion IDialogView

        #region Event Handlers
        /// <summary>
        /// Wires up localization
        /// </summary>
        public System.Action OnLanguageChanged => Localize;
        public System.Action<bool> EnabledAction { get; set; }

        /// <summary>
        /// These values double as indexes into the string tables and the status list. General (6)
        /// has no table entry and is never drawn, so any new check must keep the enum values and
        /// table order in step.
        /// </summary>
        private enum HealthCheckName
        {
            Network = 0,
            Internet = 1,
            WorkSpaces = 2,
            Tcp = 3,
            Udp = 4,
            RoundTripTime = 5,
            General = 6
        }
        #endregion
    }
}
