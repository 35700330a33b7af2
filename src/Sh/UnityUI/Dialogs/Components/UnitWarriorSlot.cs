/*
 * Draggable slot for a fighter, either filled (photo, name and an optional health bar) by one of
 * three init methods, or empty by InitEmpty or InitEmptyScout with a question mark or a lock image
 * and a restriction text. While a unit is set, Update calls SetProgress every frame, and it
 * redraws the health bar only when current health has changed. Clicks go to callbacks stored by
 * InitwithClickHandler and InitEmpty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using Sh.Units;
using Sh.UnityUI.ProgressBars;

namespace Sh.UnityUI.Dialogs.Components
{
    public class UnitWarriorSlot : DragItemBase
    {
        [SerializeField]
        private Image _imageQuestion;

        [SerializeField]
        private Image _imageCloseWorker;

        [SerializeField]
        protected Text _nameLabel;

        [SerializeField]
        private RawImage _unitPhoto;

        [SerializeField]
        protected Image _buttonInfo;

        [SerializeField]
        private Image _backLayer;

        [SerializeField]
        private BaseProgressBar _progressBar;

        [SerializeField]
        private Text _closeWarningText;

        /// <summary>
        /// Null means empty for IsEmpty and stops the per-frame health polling; InitDuel does not
        /// set it.
        /// </summary>
        private Unit _unit;

        private Action _emptyClickAction;
        /// <summary>
        /// Last health value drawn; it starts at 0, so SetProgress returns without drawing while
        /// health stays 0.
        /// </summary>
        private int _lastHealthValue;
        private Action<Unit> _onClick;
        
        /// <summary>
        /// Sets no click callback; the health bar is first drawn by the next Update, through
        /// SetProgress.
        /// </summary>
        public void InitWithUnit( Unit unit )
        {
            _unit = unit;
            _imageQuestion.gameObject.SetActive( false );
            _imageCloseWorker.gameObject.SetActive( false );
            _unitPhoto.enabled = true;
            _nameLabel.text = _unit.UnitName;

            _imageCloseWorker.gameObject.SetActive( false );
            _imageQuestion.gameObject.SetActive( false );
            _unitPhoto.gameObject.SetActive( true ); 
            _closeWarningText.gameObject.SetActive( false );
            _progressBar.gameObject.SetActive( true );
            _nameLabel.gameObject.SetActive( true );
            UnitPhotoComponent.Apply( _unitPhoto, _unit );
            _closeWarningText.gameObject.SetActive( false );
        }

        /// <summary>
        /// Fills the slot from a server-side unit entry with no health bar; _unit is left as it
        /// was.
        /// </summary>
        public void InitDuel( UnitEntry unitEntry )
        {
            _imageQuestion.gameObject.SetActive( false );
            _imageCloseWorker.gameObject.SetActive( false );
            _unitPhoto.gameObject.SetActive( true );
            _unitPhoto.enabled = true;
            _nameLabel.text = unitEntry.Name;
            UnitPhotoComponent.Apply(_unitPhoto, unitEntry);
            _closeWarningText.gameObject.SetActive( false );
            _progressBar.gameObject.SetActive( false );
        }

        public void InitwithClickHandler( Unit unit, bool hasProgressBar, bool redColor, Action<Unit> onClick )
        {
            _onClick = onClick;
            _unit = unit;
            
            _unitPhoto.gameObject.SetActive( true );
            _unitPhoto.enabled = true;
            _nameLabel.text = _unit.UnitName;

            UnitPhotoComponent.Apply( _unitPhoto, _unit );
            _progressBar.gameObject.SetActive( hasProgressBar );

            // Only a true value changes the tint; false leaves whatever back color was there.
            if ( redColor )
            {
                _backLayer.color = new Color( 237.0f / 255.0f, 168.0f / 255.0f, 137.0f / 255.0f );
            }

            // Draws the bar at once instead of waiting for the next Update.
            SetProgress();

            if ( _closeWarningText != null )
            {
                _closeWarningText.gameObject.SetActive( false );
            }
        }

        public void SetHpVisible( bool visible )
        {
            _progressBar.gameObject.SetActive( visible );
        }

        protected override void Update()
        {
            if ( _unit == null )
            {
                return;
            }

            SetProgress();
        }

        private void SetProgress()
        {
            int health = _unit.GetStats().GetCurrent( UnitStat.HEALTH ).ExactInt();

            // Unchanged health skips the redraw, so the per-frame call costs two stat reads when
            // nothing has changed.
            if ( _lastHealthValue != health )
            {
                _lastHealthValue = health;
            }
            else
            {
                return;
            }

            int healthMax      = _unit.GetStats().GetBaseWithModifiers(UnitStat.HEALTH).ExactInt();
            // Below 40 percent the bar turns to the low color, e.g. 30 of 100 gives 0.3, which is
            // low, while 40 of 100 gives 0.4, which is high.
            float healthPercent = (float)health / healthMax;
            _progressBar.SetProgress( healthMax, health );

            if ( healthPercent < 0.4f )
            {
                _progressBar.SetColor( lowHealthColor );
            }
            else
            {
                _progressBar.SetColor( highHealthColor );
            }
        }

        public void InitEmptyScout()
        {
            _nameLabel.gameObject.SetActive( false );
            _progressBar.gameObject.SetActive( false );
            _imageQuestion.gameObject.SetActive( true );
        }

        /// <summary>
        /// A locked slot shows the close image, the restriction text and the disabled back color;
        /// an unlocked one shows the question mark. The back color is not reset when unlocked, and
        /// the empty-click callback is replaced on each call.
        /// </summary>
        public void InitEmpty( bool locked, string restrictionText, Action onEmptyClick = null )
        {
            _emptyClickAction = onEmptyClick;
            _imageCloseWorker.enabled = locked;
            _imageCloseWorker.gameObject.SetActive( locked );

            _imageQuestion.enabled = !locked;
            _imageQuestion.gameObject.SetActive( !locked );

            _unitPhoto.gameObject.SetActive( false );
            _closeWarningText.gameObject.SetActive( locked );
            _progressBar.gameObject.SetActive( false );
            _nameLabel.gameObject.SetActive( false );
            if ( _buttonInfo != null )
            {
                _buttonInfo.gameObject.SetActive( false );
            }

            if ( locked )
            {
                _backLayer.color = disableBackColor;
                _closeWarningText.text = restrictionText;
            }
        }

        /// <summary>
        /// Does nothing when no handler was given through InitwithClickHandler.
        /// </summary>
        public virtual void OnUnitClick()
        {
            if ( _onClick != null )
            {
                _onClick( _unit );
            }
        }

        public void OnEmptyClick()
        {
            if ( _emptyClickAction != null )
            {
                _emptyClickAction.Invoke();
            }
        }

        public Unit GetUnit()
        {
            return _unit;
        }

        public bool IsEmpty()
        {
            return this._unit == null;
        }

        private static Color32 disableBackColor = Sh.UI.UIUtils.HexToColor( "0xa5bec2" );
        private static Color32 lowHealthColor = Sh.UI.UIUtils.HexToColor( "0xfe5d31" );
        private static Color32 highHealthColor = Sh.UI.UIUtils.HexToColor( "0x6ef785" );
    }
}
