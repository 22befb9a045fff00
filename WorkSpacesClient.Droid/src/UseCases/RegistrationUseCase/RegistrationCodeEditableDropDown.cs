/*
 * Turns a text field into a combo box where users can type a registration code or pick a saved one
 * from a popup list anchored under the field. UpdateList fills the list and tints the right-hand
 * arrow icon. A tap on that icon or a D-pad down key opens the popup, and picking a row sets
 * SelectedPosition, which forwards the index to the handler given to SetupListener. Popup
 * positions match the indices of the list last passed to UpdateList.
 */
using System.Linq;
using AndroidX.AppCompat.Widget;
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Views;
using Android.Text;
using Android.Util;
using Android.Widget;
using AndroidX.Core.Graphics.Drawable;
using Android.Graphics;
using Android.Graphics.Drawables;
using ListPopupWindow = AndroidX.AppCompat.Widget.ListPopupWindow;

namespace WorkSpacesClient.Droid.UseCases.RegistrationUseCase
{
    public interface IRegCodeSelectHandler
    {
        void HandleSelectedRegCode(int position);
    }

    public class RegistrationCodeEditableDropDown : AppCompatMultiAutoCompleteTextView, Android.Views.View.IOnTouchListener, AdapterView.IOnItemClickListener
    {
        /// <summary>
        /// Index of the right-hand slot in the array from GetCompoundDrawables, which holds left,
        /// top, right and bottom in that order.
        /// </summary>
        readonly int DRAWABLE_RIGHT = 2;

        Context _context;
        ListPopupWindow _dropdown;
        ArrayAdapter<string> _adapter;
        /// <summary>
        /// -1 means nothing has been picked from the popup yet.
        /// </summary>
        int _selectedPosition = -1;
        IRegCodeSelectHandler _regCodeSelectHandler;
        Drawable _dropdownPromptIcon;

        public int SelectedPosition
        {
            get { return _selectedPosition; }
            // Every assignment, even of the same value, notifies the handler, so SetupListener
            // must run before the first selection.
            set
            {
                _selectedPosition = value; 
                _regCodeSelectHandler.HandleSelectedRegCode(_selectedPosition);
            }
        }


        public RegistrationCodeEditableDropDown(Context context) : base(context)
        {
            init(context);
        }
        public RegistrationCodeEditableDropDown(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init(context);
        }
        public RegistrationCodeEditableDropDown(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            init(context);
        }

        private void init(Context context)
        {
            _context = context;

            // The arrow is placed on the field only by UpdateList; until then the field shows no
            // icon.
            _dropdownPromptIcon = this.Resources.GetDrawable(Resource.Drawable.prop2_arrow_down, null);
            _adapter = new ArrayAdapter<string>(_context, Android.Resource.Layout.SimpleDropDownItem1Line, new List<string>());

            _dropdown = new ListPopupWindow(_context);
            _dropdown.SetAdapter(_adapter);
            _dropdown.AnchorView = this;
            _dropdown.Modal = true;
            _dropdown.SetOnItemClickListener(this);

            this.SetOnTouchListener(this);
            
        }

        public void SetupListener(ITextWatcher textWatcher, IRegCodeSelectHandler regCodeSelectHandler)
        { 
            this.AddTextChangedListener(textWatcher);
            _regCodeSelectHandler = regCodeSelectHandler;
        }

        public void UpdateList(List<Common.UseCases.SettingUseCase.SettingPersistenceUseCase.RegistrationPersistenceDto> list)
        {
            if (list.Any())
            {
                // The arrow is grey when there are saved codes and light grey when the list is
                // empty, hinting that the popup has nothing to offer.
                DrawableCompat.SetTint(_dropdownPromptIcon, (int)Color.Gray);
            }
            else
            {
                DrawableCompat.SetTint(_dropdownPromptIcon, (int)Color.LightGray);
            }

            this.SetCompoundDrawablesWithIntrinsicBounds(null, null, _dropdownPromptIcon, null);

            // The adapter is rebuilt in list order, so a popup position is also the index into the
            // caller's list.
            _adapter.Clear();
            foreach (var item in list)
            {
                _adapter.Add(item.CustomRegistrationData());
            }
            this._adapter.NotifyDataSetChanged();
        }

        public bool OnTouch(Android.Views.View v, MotionEvent e)
        {
            if (e.Action == MotionEventActions.Up)
            {
                // Opens the popup only when a finger is lifted inside the right strip that is as
                // wide as the arrow; for example, a width of 400 and an icon width of 48 open it
                // for x from 352. Returning true consumes the touch, and other touches fall
                // through to normal editing.
                if (e.GetX() >= (v.Width - ((EditText)v).GetCompoundDrawables()[DRAWABLE_RIGHT].Bounds.Width()))
                {
                    _dropdown.Show();
                    return true;
                }
            }
            return false;
        }

        public void OnItemClick(AdapterView parent, Android.Views.View view, int position, long id)
        {
            // Dismisses first so the handler runs with the popup closed.
            _dropdown.Dismiss();
            this.SelectedPosition = position;
        }

        public override bool OnKeyDown(Keycode keycode, KeyEvent e)
        {
            // Down arrow opens the popup only while it is hidden; otherwise the key goes to the
            // base class.
            if (!_dropdown.IsShowing)
            {
                if (keycode == Keycode.DpadDown)
                {
                    _dropdown.Show();
                    return true;
                }
            }
            return base.OnKeyDown(keycode, e);
        }

    }
}
