/*
 * Festival travel point view, created by the shared factory for FESTIVAL points. Init reparents
 * the view and stores the point, the zone and the screen. It then builds the point's restrictions
 * and marks the point completed if its id is in the session's passed PvE list. Finally it picks
 * the icon sprite and offset. A click shows a message if the point is completed. If the
 * restrictions pass, it opens a TravelInfoDialog and hides the screen's resources until that
 * dialog closes. Otherwise it shows one message for each unmet restriction.
 */
using Sh.Restrictions;
using Sh.Restrictions.Context;
using System.Collections.Generic;
using Sh.Settings;
using Sh.UI.BattleMap;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

using Log = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Screens.BattleMap
{
	public class TravelPointFestivalView : TravelPointConcreteView
	{
        [SerializeField]
        private SpriteStorage _sprites;

        [SerializeField]
        private Text _fakeTitleTransform;
            
        private bool _completed;
        /// <summary>
        /// The offset stays zero for an open point and is −40 on Y when completed or −20 when
        /// locked. It is set only once, during Init.
        /// </summary>
        private Vector2 _iconOffset;
        private TravelPoint _travelPoint;
        private int _currentZoneId;
        private UnityUI.Screens.BattleMapScreen _baseScreen;
        private RestrictionsCollection _restrictions;

        public override Vector2 IconOffset
        {
            get { return _iconOffset; }
        }

        public void Init(TravelPointView baseView, UnityUI.Screens.BattleMapScreen baseScreen, TravelPoint travelPoint, int zoneId)
        {
            Init(baseView);
            _travelPoint = travelPoint;
            _currentZoneId = zoneId;
            _baseScreen = baseScreen;
                
            // The restrictions collection is built once here and reused for both the icon choice
            // and every click.
            _restrictions = new RestrictionsCollection(_travelPoint.RestrictionsList);
                
            // IndexOf returns −1 when the id is absent, so this is true only when the point's id
            // is in the passed list.
            _completed = 0 <= Main.Instance.Session.TravelMap.PvE.GetPassedTravelList().IndexOf(_travelPoint.Id);
            UpdateFestivalIcon();
                
            // This runs after the sprite is chosen so the image takes that sprite's size.
            _icon.SetNativeSize();
        }
            
        private void UpdateFestivalIcon()
        {
            if (_completed)
            {
                _iconOffset = new Vector2(0, -40f);
                // The completed sprite is looked up under the point's icon name plus "Passed",
                // with a shared default if that is missing. The locked variant has no such
                // fallback.
                var icon = _sprites.GetSprite(_travelPoint.Icon + "Passed");
                if (icon == null)
                    icon = _sprites.GetSprite("iconFestivalPassedDefault");
                _icon.sprite = icon;
            }
            else
            {
                // This check decides the icon once at Init, while a click checks again, so the
                // dialog can follow a restriction change that the icon does not show.
                if (CheckRestrictions())
                {
                    _icon.sprite = _sprites.GetSprite(_travelPoint.Icon);
                }
                else
                {
                    _iconOffset = new Vector2(0, -20f);
                    _icon.sprite = _sprites.GetSprite(_travelPoint.Icon + "Locked");
                }
            }
        }

        public override void HandleClick()
        {
            ShowFestivalTravelDialog();
        }

        public override RectTransform TitleTransform
        {
            get { return _fakeTitleTransform.rectTransform; }
        }

        private void ShowFestivalTravelDialog()
        {
            if (_completed)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.PveCompleted"));
            }
            else
            {
                if (CheckRestrictions())
                {
                    // The resources are hidden only when a screen was given, and the close
                    // callback restoring them is registered under the same condition.
                    if (_baseScreen != null)
                        _baseScreen.SetResourcesVisible(false);

                    var screen = Main.Instance.GuiManager.ShowDialog<Dialogs.TravelInfoDialog>();
                    screen.InitFestival(_travelPoint, _currentZoneId);

                    if (_baseScreen != null)
                        screen.AddCloseCallback(() => _baseScreen.SetResourcesVisible(true));
                }
                else
                {
                    ShowRestrictionDescriptions();
                }
            }
        }

        private bool CheckRestrictions()
        {
            return _restrictions.Check(RestrictionContext.Simple);
        }

        private void ShowRestrictionDescriptions()
        {
            // Each unmet restriction's description is shown as its own message, in the order the
            // check returns them.
            var restrictionCheckResult = _restrictions.CheckOrGetNotCompletedDescriptions(RestrictionContext.Simple);
            foreach (var text in restrictionCheckResult.NotCompletedData)
            {
                Main.Instance.GuiManager.ShowMessage(text);
            }
        }

        public override IEnumerable<TravelPoint.Types.Waypoint> WaypointsList {
            get { return _travelPoint.WaypointsList; }
        }

        public override bool IsComplete()
        {
            return _completed;
        }
	}
}
