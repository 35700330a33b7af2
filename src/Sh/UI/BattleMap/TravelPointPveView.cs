/*
 * Renders a PvE travel point on the battle map. Init reads the point's passed state and boss
 * rewards from the session, picks an icon sprite and offset, and shows the title only when the
 * point is the next goal or is under invasion. A click goes to one of four places: the boss
 * rewards chest, a completed message, the travel info dialog, or one message per unmet
 * restriction. Restrictions are checked again on every call and are not cached at Init. Init must
 * run before HandleClick or IconOffset is used, because both read fields that Init sets.
 */
using System.Collections.Generic;
using Sh.ClientCore;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.TravelInfo;
using Sh.Restrictions.Context;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UI.BattleMap;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI.BattleMap
{
    public class TravelPointPveView : TravelPointConcreteView
    {
        [SerializeField]
        private SpriteStorage _sprites;

        [SerializeField]
        private Text _title;

        [SerializeField]
        private GameObject _animatedBossIcon;

        /// <summary>
        /// True when the point id is in the session's passed PvE list; set once in Init.
        /// </summary>
        private bool _completed;
        private bool _underInvasion;
        /// <summary>
        /// Stays Vector2.zero for the unlocked icon and the animated boss icon; UpdateIcon sets a
        /// negative y offset for the invasion, passed and locked states.
        /// </summary>
        private Vector2 _iconOffset;
        private TravelPoint _travelPoint;
        private int _currentZoneId;
        private Sh.UnityUI.Screens.BattleMapScreen _baseScreen;
        private Restrictions.RestrictionsCollection _restrictions;
        /// <summary>
        /// May be null; HasBossRewards treats null and empty the same way.
        /// </summary>
        private IList<RewardInfoFromDescription> _bossRewardList;

        public override Vector2 IconOffset
        {
            get { return _iconOffset; }
        }

        public void Init(TravelPointView baseView, Sh.UnityUI.Screens.BattleMapScreen baseScreen, TravelPoint travelPoint, int zoneId, bool underInvasion)
        {
            Init(baseView);
            _travelPoint = travelPoint;
            _currentZoneId = zoneId;
            _baseScreen = baseScreen;
            _underInvasion = underInvasion;
            _restrictions = new Restrictions.RestrictionsCollection(travelPoint.RestrictionsList);

            // IndexOf >= 0 is a membership test on the passed list.
            _completed = Main.Instance.Session.TravelMap.PvE.GetPassedTravelList().IndexOf(_travelPoint.Id) >= 0;
            _bossRewardList = Main.Instance.Session.TravelMap.PvE.GetBossRewardsForPoint(_travelPoint.Id);

            // Must follow the assignments of _completed and _bossRewardList, because UpdateIcon
            // branches on both.
            UpdateIcon();
            _icon.SetNativeSize();

            // The title shows for the next goal (not passed and restrictions met) or for an
            // invasion. An invasion uses a fixed localization key instead of the point title.
            _title.gameObject.SetActive(IsNextGoal() || _underInvasion);
            _title.text = _underInvasion ? Localization.Get("LID.Invasion.TravelPoint") : Localization.Get(_travelPoint.Title);
        }

        public override void HandleClick()
        {
            // The chest opens only when restrictions fail and rewards exist. For example, a locked
            // point with two boss rewards shows the chest, while an unlocked point with rewards
            // goes to ShowPveDialog.
            if (!CheckRestrictions() && HasBossRewards())
            {
                ShowBossRewardsChest();
            }
            else
            {
                ShowPveDialog();
            }
        }

        private bool HasBossRewards()
        {
            return _bossRewardList != null && _bossRewardList.Count > 0;
        }

        private void ShowBossRewardsChest()
        {
            var bossChestDialog = Main.Instance.GuiManager.ShowDialog<TravelPointBossRewardsDialog>();
            bossChestDialog.Init(_bossRewardList);
        }

        public override RectTransform TitleTransform { get { return _title.rectTransform; } }

        /// <summary>
        /// Checks run in a fixed order: invasion, then completed, then boss rewards, then
        /// restrictions. Each match returns, so invasion wins over completed. Offsets are -30 for
        /// invasion, -40 for passed and -20 for locked.
        /// </summary>
        private void UpdateIcon()
        {
            if (_underInvasion)
            {
                _iconOffset = new Vector2(0f, -30f);
                _icon.sprite = _sprites.GetSprite("icon_invasion");
                return;
            }

            if (_completed)
            {
                _iconOffset = new Vector2(0f, -40f);
                _icon.sprite = _sprites.GetSprite("icon_pve_passed");
                return;
            }


            if (HasBossRewards())
            {
                ShowAnimatedBossIcon();
                return;
            }

            if (CheckRestrictions())
            {
                // Any point type other than PVE uses the boss sprite names.
                _icon.sprite = _sprites.GetSprite(_travelPoint.PointType == TravelPoint.Types.Type.PVE ? "icon_pve" : "icon_boss");
            }
            else
            {
                _iconOffset = new Vector2(0f, -20f);
                _icon.sprite = _sprites.GetSprite(_travelPoint.PointType == TravelPoint.Types.Type.PVE ? "icon_pve_locked" : "icon_boss_locked");
            }
        }

        private void ShowAnimatedBossIcon()
        {
            // Hides the static icon and spawns the animated prefab as a child with its local
            // transform kept. Each call adds another instance, and Init calls it at most once.
            _icon.gameObject.SetActive(false);
            Instantiate(_animatedBossIcon, transform, false);
        }

        private void ShowPveDialog()
        {
            // Completed points under invasion skip this message and fall through to the
            // restriction check, so they can still open the invasion dialog.
            if (_completed && !_underInvasion)
            {
                var point = Localization.Get(_travelPoint.Title);
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.PveCompleted.Name", point));
            }
            else if (CheckRestrictions())
            {
                // Hides the resource bar while the dialog is open, and the close callback restores
                // it. Both steps are skipped when no screen was passed in.
                if (_baseScreen != null)
                {
                    _baseScreen.SetResourcesVisible(false);
                }

                var dialog = Main.Instance.GuiManager.ShowDialog<TravelInfoDialog>();

                if (_underInvasion)
                {
                    dialog.InitInvasion(_travelPoint, _currentZoneId);
                }
                else
                {
                    dialog.InitSimple(_travelPoint, _currentZoneId);
                }

                if (_baseScreen != null)
                {
                    dialog.AddCloseCallback(() => _baseScreen.SetResourcesVisible(true));
                }
            }
            else
            {
                ShowRestrictionDescriptions();
            }
        }

        private bool CheckRestrictions()
        {
            return _restrictions.Check(RestrictionContext.Simple);
        }

        private void ShowRestrictionDescriptions()
        {
            // Shows one message for each unmet restriction description.
            var result = _restrictions.CheckOrGetNotCompletedDescriptions(RestrictionContext.Simple);
            foreach (var message in result.NotCompletedData)
            {
                Main.Instance.GuiManager.ShowMessage(message);
            }
        }

        public override IEnumerable<TravelPoint.Types.Waypoint> WaypointsList
        {
            get { return _travelPoint.WaypointsList; }
        }

        public override bool IsComplete()
        {
            return _completed;
        }

        private bool IsNextGoal()
        {
            // The same condition that controls the title's visibility.
            return !_completed && CheckRestrictions();
        }

        private TravelZone CurrentZone
        {
            get { return DataHelper.TravelMap.GetZoneById(_currentZoneId); }
        }
    }
}
