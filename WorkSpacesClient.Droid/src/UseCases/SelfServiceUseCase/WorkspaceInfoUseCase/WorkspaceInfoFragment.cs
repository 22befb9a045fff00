/*
 * Shows read-only details about the workspace. OnViewCreated finds each labelled row in the
 * layout, sets its title from a string resource and keeps the row's description view in a field.
 * SetWorkspaceInfo later fills those fields from a WorkspaceInfoDto, colours the status and shows
 * session IDs only for PCoIP. SetWorkspaceInfo therefore depends on OnViewCreated having run
 * first, because the fields are null until then.
 */
using System;
using System.Linq;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.WorkspaceInfoUseCase;
using WorkSpacesClient.Droid.Menu;

namespace WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.WorkspaceInfoUseCase
{
    public class WorkspaceInfoFragment : BaseMenuFragment<IWorkspaceInfoPresenterInput>, IWorkspaceInfoPresenterOutput
    {
        /// <summary>
        /// Description views cached by OnViewCreated, one per info row; SetWorkspaceInfo writes
        /// into them.
        /// </summary>
        private TextView _computeTypeText;
        private TextView _ipText;
        private TextView _regCodeText;
        private TextView _regionText;
        private TextView _sessionIdsLabel;
        private TextView _sessionIdsText;
        private TextView _statusText;
        private TextView _usernameText;
        private TextView _workspaceIdText;
        private TextView _workspaceNameText;

        public void ShowErrorWithRetry(String localizedMessage)
        {
        }

        public void ShowErrorWithoutRetry(String localizedMessage)
        {
        }

        public void SetWorkspaceInfo(WorkspaceInfoDto wsInfoDto)
        {
            // A null DTO leaves whatever the rows currently show.
            if (wsInfoDto == null) return;

            _usernameText.Text = wsInfoDto.Username;
            _regCodeText.Text = wsInfoDto.RegCode;
            _regionText.Text = wsInfoDto.Region;
            _workspaceNameText.Text = wsInfoDto.WorkspaceName;
            _workspaceIdText.Text = wsInfoDto.WorkspaceId;
            _computeTypeText.Text = wsInfoDto.ComputeType;
            _statusText.Text = wsInfoDto.Status;
            _ipText.Text = wsInfoDto.Ip;

            // Red and Green apply the matching colour resource. Black keeps the status text's
            // existing colour, which is the layout's own until Red or Green has been applied once.
            // Any other value throws ArgumentOutOfRangeException.
            switch (wsInfoDto.StatusColor)
            {
                case StatusColor.Red:
                    // RequireContext throws if the fragment is not attached, so colouring only
                    // works while it is attached.
                    _statusText.SetTextColor(new Color(ContextCompat.GetColor(RequireContext(), Resource.Color.colorRed)));
                    break;
                case StatusColor.Green:
                    _statusText.SetTextColor(new Color(ContextCompat.GetColor(RequireContext(), Resource.Color.colorGreen)));
                    break;
                case StatusColor.Black:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Only PCoIP shows the session IDs row. For any other protocol both views become Gone,
            // so the row takes no space.
            if (wsInfoDto.protocol == Common.Entity.Protocols.Pcoip)
            {
                _sessionIdsLabel.Visibility = ViewStates.Visible;
                _sessionIdsText.Visibility = ViewStates.Visible;
                // The IDs go one per line: for example ["s1", "s2"] becomes "s1\ns2", and an empty
                // list gives an empty string.
                _sessionIdsText.Text =
                    string.Join("\n", wsInfoDto.SessionIds);
            }
            else
            {
                _sessionIdsLabel.Visibility = ViewStates.Gone;
                _sessionIdsText.Visibility = ViewStates.Gone;
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return InflateView(inflater, container, Resource.Layout.workspace_info_fragment);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Each row is a ViewGroup holding a title and a description TextView. The title is set
            // once here, and the description is kept for SetWorkspaceInfo.
            var usernameLayout = (ViewGroup) view.FindViewById(Resource.Id.wsinfo_username);
            ((TextView) usernameLayout.FindViewById(Resource.Id.title)).SetText(Resource.String.wsinfo_username);
            _usernameText = (TextView) usernameLayout.FindViewById(Resource.Id.description);

            var registrationLayout = (ViewGroup) view.FindViewById(Resource.Id.wsinfo_custom_description);
            ((TextView) registrationLayout.FindViewById(Resource.Id.title))
                .SetText(Resource.String.wsinfo_custom_description);
            _regCodeText = (TextView) registrationLayout.FindViewById(Resource.Id.description);

            var regionLayout = (ViewGroup) view.FindViewById(Resource.Id.wsinfo_region);
            ((TextView) regionLayout.FindViewById(Resource.Id.title)).SetText(Resource.String.wsinfo_region);
            _regionText = (TextView) regionLayout.FindViewById(Resource.Id.description);

            var workspaceNameLayout = (ViewGroup) view.FindViewById(Resource.Id.wsinfo_workspace_name);
            ((TextView) workspaceNameLayout.FindViewById(Resource.Id.title))
                .SetText(Resource.String.wsinfo_workspace_name);
            _workspaceNameText = (TextView) workspaceNameLayout.FindViewById(Resource.Id.description);

            var workspaceIdLayout = (ViewGroup) view.FindViewById(Resource.Id.wsinfo_workspace_id);
            ((TextView) workspaceIdLayout.FindViewById(Resource.Id.title)).SetText(Resource.String.wsinfo_workspace_id);
            _workspaceIdText = (TextView) workspaceIdLayout.FindViewById(Resource.Id.description);

            var computeTypeLayout = (ViewGroup) view.FindViewById(Resource.Id.wsinfo_compute_type);
            ((TextView) computeTypeLayout.FindViewById(Resource.Id.title)).SetText(Resource.String.wsinfo_compute_type);
            _computeTypeText = (TextView) computeTypeLayout.FindViewById(Resource.Id.description);

            var workspaceStatusLayout = (ViewGroup) view.FindViewById(Resource.Id.wsinfo_status);
            ((TextView) workspaceStatusLayout.FindViewById(Resource.Id.title)).SetText(Resource.String.wsinfo_status);
            _statusText = (TextView) workspaceStatusLayout.FindViewById(Resource.Id.description);

            var workspaceIpLayout = (ViewGroup) view.FindViewById(Resource.Id.wsinfo_ip);
            ((TextView) workspaceIpLayout.FindViewById(Resource.Id.title)).SetText(Resource.String.wsinfo_ip);
            _ipText = (TextView) workspaceIpLayout.FindViewById(Resource.Id.description);

            // Unlike the other rows, the session IDs title gets no text here and keeps the
            // layout's own. It is kept so its visibility can follow the protocol.
            var sessionIdsLayout = (ViewGroup) view.FindViewById(Resource.Id.wsinfo_sessionids);
            _sessionIdsLabel = (TextView) sessionIdsLayout.FindViewById(Resource.Id.title);
            _sessionIdsText = (TextView) sessionIdsLayout.FindViewById(Resource.Id.description);

            Title = Resources.GetString(Resource.String.settings_info);
        }
    }
}
