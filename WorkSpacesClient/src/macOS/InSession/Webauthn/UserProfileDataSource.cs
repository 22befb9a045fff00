/*
 * Shows WebAuthn account names in an NSTableView and reports which one the user picks. The data
 * source holds the names and gives the row count. The delegate draws each row as a read-only,
 * vertically centered text field and passes the selected row index to a callback.
 */
using System;
using System.Collections.Generic;
using AppKit;
using Foundation;

#nullable disable

namespace WorkSpacesClient.macOS.InSession.Webauthn
{
    public class UserProfileDataSource : NSTableViewDataSource
    {
        /// <summary>
        /// Names are kept in input order, so a row index equals the list index that the callback
        /// receives.
        /// </summary>
        public List<string> userProfiles = new List<String>();

        public UserProfileDataSource(string[] userProfs)
        {
            foreach (string userName in userProfs)
            {
                this.userProfiles.Add(userName);
            }
        }

        public override nint GetRowCount(NSTableView tableView)
        {
            return userProfiles.Count;
        }
    }

    public class UserProfileDelegate : NSTableViewDelegate
    {
        private UserProfileDataSource _dataSource;
        Action<int> _setCredential;

        public UserProfileDelegate(UserProfileDataSource ds, Action<int> setCredential)
        {
            this._dataSource = ds;
            this._setCredential = setCredential;
        }

        public override NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
        {
            // Reuses a view registered under "id" when the table has one; otherwise it creates a
            // new field. The cell is replaced every time so centering applies to reused views too.
            NSTextField view = (NSTextField)tableView.MakeView("id", this);

            if (view == null)
            {
                view = new NSTextField();
            }

            view.Cell = new CenterTextFieldCell();
            view.BackgroundColor = NSColor.Clear;
            view.Bordered = false;
            view.Selectable = false;
            view.Editable = false;

            view.StringValue = _dataSource.userProfiles[(int)row];

            return view;
        }

        public override bool ShouldSelectRow(NSTableView tableView, nint row)
        {
            return true;
        }

        public override void SelectionDidChange(NSNotification notification)
        {
            NSTableView tableView = (NSTableView)notification.Object;

            // The raw SelectedRow is forwarded, which AppKit sets to -1 when no row is selected.
            if (_setCredential != null)
                _setCredential((int)tableView.SelectedRow);
        }
    }
}
