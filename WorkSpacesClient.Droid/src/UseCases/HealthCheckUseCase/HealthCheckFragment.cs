/*
 * Shows connection health check results as six rows: network, internet, WorkSpaces, TCP, UDP and
 * round-trip time, each with an icon and a text. OnViewCreated resolves the resource tables into
 * one string list per state and binds each row with in-progress text. The presenter then calls
 * SetStatuses with results whose list positions follow HealthCheckName. LoadStatuses turns each
 * result into a string, icon and colour, and the view changes are posted to the main thread. While
 * streaming, only the round-trip row is updated and the container holding the other checks is
 * hidden.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.HealthCheckUseCase;
using WorkSpacesClient.Droid.Menu;
using WorkSpacesClient.Droid.Util;
using Xamarin.Essentials;

namespace WorkSpacesClient.Droid.UseCases.HealthCheckUseCase
{
    public class HealthCheckFragment : BaseMenuFragment<IHealthCheckPresenterInput>, IHealthCheckPresenterOutput
    {
        /// <summary>
        /// The member order is the shared index scheme. A result at position i in the status list
        /// is read as member i, and the first six members index the five string tables and select a
        /// row. General has no table entry and no row, so it is skipped when statuses are loaded.
        /// </summary>
        private enum HealthCheckName
        {
            Network,
            Internet,
            WorkSpaces,
            Tcp,
            Udp,
            RoundTripTime,
            General
        }

        /// <summary>
        /// Set to an empty list in OnViewCreated and replaced as a whole by SetStatuses;
        /// LoadStatuses does nothing when it is null.
        /// </summary>
        private List<HealthCheckResultType> _statuses;
        /// <summary>
        /// Positions of Tcp and Udp in HealthCheckName; buildStrings formats the port only into the
        /// strings at these two indices.
        /// </summary>
        private readonly int TCP_STRING_INDEX = 3;
        private readonly int UDP_STRING_INDEX = 4;

        /// <summary>
        /// colorKnown is used for success, warning and failure text; colorUnknown is used for
        /// in-progress and unavailable text.
        /// </summary>
        private readonly Color colorKnown = new Color(22, 25, 31);
        private readonly Color colorUnknown = new Color(135, 149, 150);

        /// <summary>
        /// Put into the TCP and UDP strings both when the tables are built and in the initial
        /// in-progress text.
        /// </summary>
        private const string PORT_TCP = "4172";
        private const string PORT_UDP = "4172";

        /// <summary>
        /// Resource ids ordered like the first six HealthCheckName members; the four tables after
        /// this one follow the same order.
        /// </summary>
        private int[] _inProgressStringsData = {
            Resource.String.connection_in_progress_network,
            Resource.String.connection_in_progress_internet,
            Resource.String.connection_in_progress_workspaces,
            Resource.String.connection_in_progress_tcp,
            Resource.String.connection_in_progress_udp,
            Resource.String.connection_in_progress_round_trip_time
        };

        private int[] _successStringsData = {
            Resource.String.connection_success_network,
            Resource.String.connection_success_internet,
            Resource.String.connection_success_workspaces,
            Resource.String.connection_success_tcp,
            Resource.String.connection_success_udp,
            Resource.String.connection_success_round_trip_time
        };

        private int[] _failureStringsData = {
            Resource.String.connection_failure_network,
            Resource.String.connection_failure_internet,
            Resource.String.connection_failure_workspaces,
            Resource.String.connection_failure_tcp,
            Resource.String.connection_failure_udp,
            Resource.String.connection_failure_round_trip_time
        };

        private int[] _unavailableStringsData =
        {
            Resource.String.connection_unavailable_network,
            Resource.String.connection_unavailable_internet,
            Resource.String.connection_unavailable_workspaces,
            Resource.String.connection_unavailable_tcp,
            Resource.String.connection_unavailable_udp,
            Resource.String.connection_unavailable_round_trip_time
        };

        /// <summary>
        /// Only round-trip time has a warning message. The invalid ids become null entries, so the
        /// list keeps one slot per check and the indices stay aligned.
        /// </summary>
        private int[] _warningStringsData =
        {
            ResourceUtils.INVALID_RESOURCE_ID,
            ResourceUtils.INVALID_RESOURCE_ID,
            ResourceUtils.INVALID_RESOURCE_ID,
            ResourceUtils.INVALID_RESOURCE_ID,
            ResourceUtils.INVALID_RESOURCE_ID,
            Resource.String.connection_warning_round_trip_time
        };

        /// <summary>
        /// Built from the resource tables in OnViewCreated and indexed by HealthCheckName. The TCP
        /// and UDP entries already contain the port; the other placeholders are filled later from
        /// Region and RoundTripTime.
        /// </summary>
        private List<string> _inProgressStrings;
        private List<string> _successStrings;
        private List<string> _failureStrings;
        private List<string> _warningStrings;
        private List<string> _unavailableStrings;

        /// <summary>
        /// Hidden by RemoveAllButStreamingHealthCheck when a streaming session reports any check
        /// other than round-trip time.
        /// </summary>
        private ViewGroup _nonRoundtripContainer;
        private ImageView _networkImage;
        private ImageView _internetImage;
        private ImageView _workSpacesImage;
        private ImageView _tcpImage;
        private ImageView _udpImage;
        private ImageView _roundTripTimeImage;
        private TextView _networkText;
        private TextView _internetText;
        private TextView _workSpacesText;
        private TextView _tcpText;
        private TextView _udpText;
        private TextView _roundTripTimeText;

        /// <summary>
        /// Static, so the values outlive a single fragment instance. Region fills the region
        /// placeholder of the status strings, and IsStreaming decides in LoadStatuses whether only
        /// the round-trip row is updated.
        /// </summary>
        public static string Region { get; private set; }
        public static bool IsStreaming { get; private set; }
        /// <summary>
        /// Read when a status is formatted, so it must be set before SetStatuses for the new value
        /// to appear in success, warning and failure text.
        /// </summary>
        public string RoundTripTime { get; set; }
        public string DcvConnectionGatewayType { get; set; }

        public Task InitializeAsync(ProxySettings proxySettings)
        {
            return Task.CompletedTask;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return InflateView(inflater, container, Resource.Layout.health_check_fragment_menu);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            _statuses = new List<HealthCheckResultType>();

            // Resolved here, once the fragment has access to its resources, into lists indexed by
            // HealthCheckName.
            _inProgressStrings = buildStrings(_inProgressStringsData);
            _successStrings = buildStrings(_successStringsData);
            _failureStrings = buildStrings(_failureStringsData);
            _warningStrings = buildStrings(_warningStringsData);
            _unavailableStrings = buildStrings(_unavailableStringsData);

            Title = Resources.GetString(Resource.String.menu_health);

            _nonRoundtripContainer = (ViewGroup)view.FindViewById(Resource.Id.healthCheckNonRoundtripContainer);

            // Every row is an included layout that uses the same ids, roundedImageIcon and
            // roundedImageText, so each lookup is done inside that row's own layout.
            var networkLayout = (ViewGroup)view.FindViewById(Resource.Id.networkIncludeLayout);
            _networkImage = (ImageView)networkLayout.FindViewById(Resource.Id.roundedImageIcon);
            _networkText = (TextView)networkLayout.FindViewById(Resource.Id.roundedImageText);
            // Each row starts with in-progress text taken from LocalizedStrings rather than from
            // the resource tables; the TCP and UDP rows get the port formatted in.
            _networkText.Text = LocalizedStrings.CONNECTION_IN_PROGRESS_NETWORK;

            var internetLayout = (ViewGroup)view.FindViewById(Resource.Id.internetIncludeLayout);
            _internetImage = (ImageView)internetLayout.FindViewById(Resource.Id.roundedImageIcon);
            _internetText = (TextView)internetLayout.FindViewById(Resource.Id.roundedImageText);
            _internetText.Text = LocalizedStrings.CONNECTION_IN_PROGRESS_INTERNET;

            var workSpacesLayout = (ViewGroup)view.FindViewById(Resource.Id.workSpacesIncludeLayout);
            _workSpacesImage = (ImageView)workSpacesLayout.FindViewById(Resource.Id.roundedImageIcon);
            _workSpacesText = (TextView)workSpacesLayout.FindViewById(Resource.Id.roundedImageText);
            _workSpacesText.Text = LocalizedStrings.CONNECTION_IN_PROGRESS_WORKSPACES;

            var tcpLayout = (ViewGroup)view.FindViewById(Resource.Id.tcpIncludeLayout);
            _tcpImage = (ImageView)tcpLayout.FindViewById(Resource.Id.roundedImageIcon);
            _tcpText = (TextView)tcpLayout.FindViewById(Resource.Id.roundedImageText);
            _tcpText.Text = string.Format(LocalizedStrings.CONNECTION_IN_PROGRESS_TCP, PORT_TCP);

            var udpLayout = (ViewGroup)view.FindViewById(Resource.Id.udpIncludeLayout);
            _udpImage = (ImageView)udpLayout.FindViewById(Resource.Id.roundedImageIcon);
            _udpText = (TextView)udpLayout.FindViewById(Resource.Id.roundedImageText);
            _udpText.Text = string.Format(LocalizedStrings.CONNECTION_IN_PROGRESS_UDP, PORT_UDP);

            var roundTripTimeLayout = (ViewGroup)view.FindViewById(Resource.Id.roundTripIncludeLayout);
            _roundTripTimeImage = (ImageView)roundTripTimeLayout.FindViewById(Resource.Id.roundedImageIcon);
            _roundTripTimeText = (TextView)roundTripTimeLayout.FindViewById(Resource.Id.roundedImageText);
            _roundTripTimeText.Text = LocalizedStrings.CONNECTION_IN_PROGRESS_ROUND_TRIP_TIME;
        }

        /// <summary>
        /// Turns a table of resource ids into strings, one entry per id, so positions match the
        /// input. Invalid ids become null, and the entries at the TCP and UDP indices get the port.
        /// For example, the success table yields six strings, with the port already in entries 3
        /// and 4.
        /// </summary>
        private List<string> buildStrings(int[] resourceIdArray)
        {
            var healthCheckList = new List<string>();
            for (int index = 0; index < resourceIdArray.Length; index++)
            {
                int stringId = resourceIdArray[index];
                if (stringId != ResourceUtils.INVALID_RESOURCE_ID)
                {
                    if (index == TCP_STRING_INDEX)
                    {
                        healthCheckList.Add(string.Format(Resources.GetString(stringId), PORT_TCP));
                    }
                    else if (index == UDP_STRING_INDEX)
                    {
                        healthCheckList.Add(string.Format(Resources.GetString(stringId), PORT_UDP));
                    }
                    else
                    {
                        healthCheckList.Add(Resources.GetString(stringId));
                    }
                }
                else
                {
                    healthCheckList.Add(null);
                }
            }

            return healthCheckList;
        }

        /// <summary>
        /// Stored in the static Region, so it only affects text formatted after this call.
        /// </summary>
        public void SetRegion(string localizedRegion)
        {
            Region = localizedRegion;
        }

        public void SetMessagingAssets(string messagingDescription, string cssEndpoint)
        {
        }

        /// <summary>
        /// Takes effect on the next LoadStatuses; rows already drawn are not redrawn by this call.
        /// </summary>
        public void SetIsStreaming(bool isStreaming)
        {
            IsStreaming = isStreaming;
        }

        public void SetIsAuthenticated(bool isAuthenticated)
        {
        }

        public void ShowErrorWithRetry(string localizedMessage)
        {
        }

        public void ShowErrorWithoutRetry(string localizedMessage)
        {
        }

        /// <summary>
        /// Statuses may come from a worker thread; drawing is posted to the main thread in
        /// LoadStatusStringAndIcon and RemoveAllButStreamingHealthCheck.
        /// </summary>
        public void SetStatuses(List<HealthCheckResultType> statuses)
        {
            _statuses = statuses;
            LoadStatuses();
        }

        /// <summary>
        /// Walks the results by position and casts each index to HealthCheckName. Outside
        /// streaming, every check except General is drawn. While streaming, the round-trip result
        /// is drawn and every other check posts a hide of the non-round-trip container. With seven
        /// results, indices 0 to 4 each post the same hide, index 5 draws round-trip time, and
        /// index 6 is skipped.
        /// </summary>
        private void LoadStatuses()
        {
            if (_statuses != null)
            {
                for (int i = 0; i < _statuses.Count; i++)
                {
                    if (!((HealthCheckName)i).Equals(HealthCheckName.General))
                    {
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
            MainThread.BeginInvokeOnMainThread(() =>
            {
                _nonRoundtripContainer.Visibility = ViewStates.Gone;
            });
        }

        /// <summary>
        /// Chooses the text, icon and colour on the calling thread and posts only the view update.
        /// Success, warning and failure strings are formatted with Region and RoundTripTime;
        /// in-progress and unavailable strings use Region alone. string.Format ignores arguments a
        /// string does not reference. Any result type not matched here is drawn as a failure. For
        /// example, Success for Tcp uses entry 3 of the success list, the check icon and
        /// colorKnown.
        /// </summary>
        private void LoadStatusStringAndIcon(HealthCheckResultType healthCheckResultType, HealthCheckName healthCheckName)
        {
            int imageId;
            Color textColor;

            string resultString;

            if (healthCheckResultType.Equals(HealthCheckResultType.Success))
            {
                resultString = string.Format(_successStrings[(int)healthCheckName], Region, RoundTripTime);
                imageId = Resource.Drawable.ic_check_filled_24dp;
                textColor = colorKnown;
            }
            else if (healthCheckResultType.Equals(HealthCheckResultType.Unknown))
            {
                resultString = string.Format(_inProgressStrings[(int)healthCheckName], Region);
                // Unknown and Unavailable share the unknown icon and colorUnknown; they differ
                // only in which text table they use.
                imageId = Resource.Drawable.ic_unknown_filled_24dp;
                textColor = colorUnknown;
            }
            else if (healthCheckResultType.Equals(HealthCheckResultType.Warning))
            {
                resultString = string.Format(_warningStrings[(int)healthCheckName], Region, RoundTripTime);
                imageId = Resource.Drawable.ic_warning_filled_24dp;
                textColor = colorKnown;
            }
            else if (healthCheckResultType.Equals(HealthCheckResultType.Unavailable))
            {
                resultString = string.Format(_unavailableStrings[(int)healthCheckName], Region);
                imageId = Resource.Drawable.ic_unknown_filled_24dp;
                textColor = colorUnknown;
            }
            else
            {
                resultString = string.Format(_failureStrings[(int)healthCheckName], Region, RoundTripTime);
                imageId = Resource.Drawable.ic_error_filled_24dp;
                textColor = colorKnown;
            }

            MainThread.BeginInvokeOnMainThread(() =>
            {
                UpdateImageAndText(healthCheckName, resultString, imageId, textColor);
            });
        }

        /// <summary>
        /// Maps a check to its row. Any member not listed, including General, falls through to the
        /// round-trip row, though LoadStatuses never passes General.
        /// </summary>
        private void UpdateImageAndText(HealthCheckName healthCheckName, string textField, int imageId, Color textColor)
        {
            TextView textView;
            ImageView imageView;

            if (healthCheckName.Equals(HealthCheckName.Network))
            {
                textView = _networkText;
                imageView = _networkImage;
            }
            else if (healthCheckName.Equals(HealthCheckName.Internet))
            {
                textView = _internetText;
                imageView = _internetImage;
            }
            else if (healthCheckName.Equals(HealthCheckName.WorkSpaces))
            {
                textView = _workSpacesText;
                imageView = _workSpacesImage;
            }
            else if (healthCheckName.Equals(HealthCheckName.Tcp))
            {
                textView = _tcpText;
                imageView = _tcpImage;
            }
            else if (healthCheckName.Equals(HealthCheckName.Udp))
            {
                textView = _udpText;
                imageView = _udpImage;
            }
            else
            {
                textView = _roundTripTimeText;
                imageView = _roundTripTimeImage;
            }

            textView.Text = textField;
            textView.SetTextColor(textColor);
            imageView.SetImageResource(imageId);
        }
    }
}
