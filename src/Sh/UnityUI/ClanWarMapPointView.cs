/*
 * Shows one clan war map point in one of three states chosen by UpdateView: battles finished (the
 * winner's emblem and name, or a no-winner text), battles running (an animation and an ellipsis),
 * or squad management (filled slots over the maximum). Init must run first, since it stores the
 * map info, the point, the sprite storage and the click handler that every later call reads. The
 * flag for the player's own squad is kept so that a polling coroutine can redraw with it after the
 * battle time has passed. Clicks reach the stored handler through IMapPointConcreteView.
 */
using System.Collections;
using System.Linq;

using Sh.Clans;
using Sh.Clans.ClanWars;
using Sh.Clans.ClanWars.MapInfo;
using Sh.Data;
using Sh.UI;
using Sh.UI.BattleMap;

using Scripts.UnityUI.Dialogs.Clans;

using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ClanWarMapPointView : BaseMapPointView, IMapPointConcreteView
    {
        /// <summary>
        /// Highlight colour for labels: it marks a point that is not yet full, or a win by the
        /// player's own clan.
        /// </summary>
        private static readonly Color _yellow = UIUtils.HexToColor("F8F672");

        [SerializeField]
        private Image _icon;

        [SerializeField]
        private Text _label;

        [SerializeField]
        private Text _nameLabel;

        [SerializeField]
        private GameObject _playerFlagObject;

        [SerializeField]
        private GameObject _playerGlowObject;

        [SerializeField]
        private GameObject _clanFlagObject;

        [SerializeField]
        private ClanEmblemView _clanEmblem;

        [SerializeField]
        private GameObject _battleAnimation;
        
        private ClanWarMapInfo _clanWarMapInfo;
        private ClanWarMapManager _clanWarMapManager;
        private ClanWarPointInfo _point;
        private SpriteStorage _pointSpritesStorage;
        /// <summary>
        /// Last value passed to UpdateView, reused when WaitForEndBattles redraws.
        /// </summary>
        private bool _isMySquadHere;

        private System.Action<ClanWarPointInfo> _clickHandler;

        public Image Icon => _icon;
        public Vector2 IconOffset => Vector2.zero;

        public void Init(ClanWarMapInfo clanWarMapInfo, ClanWarPointInfo point, SpriteStorage pointSprites, System.Action<ClanWarPointInfo> clickHandler)
        {
            _concreteView = this;
            _clanWarMapInfo = clanWarMapInfo;
            _point = point;
            _pointSpritesStorage = pointSprites;
            _clickHandler = clickHandler;
            _icon.sprite = _pointSpritesStorage.GetSprite(_point.Icon);
            _nameLabel.text = Localization.Get(_point.PointName);
        }

        public void UpdateView(bool isMySquadHere)
        {
            _isMySquadHere = isMySquadHere;
            // Cancels any earlier polling loop, so that repeated redraws do not stack several
            // WaitForEndBattles coroutines.
            StopAllCoroutines();
            if (_clanWarMapInfo.IsBattlesInPointFinished(_point.Id))
            {
                ShowFinished(_isMySquadHere);
            }
            else
            {
                var battlesInPoint = _clanWarMapInfo.GetBattlesInPoint(_point.Id);
                // Battles exist but the point is not counted as finished, so the running state is
                // shown.
                if (battlesInPoint.Count > 0)
                {
                    ShowBattles(_isMySquadHere);

                    bool hasCurrentBattle = _point.BattleState != null;
                    if (hasCurrentBattle)
                    {
                        // If there's battleState, we just use it, since there is always one current battle in point.
                        if (_point.BattleState.Finished)
                        {
                            // We have to wait for finish, if finished already
                            var battlesEnd = battlesInPoint.Select(b => b.StartTime).Max() + DataHelper.ClanWars.ClanWarBattleDuration;
                            // The current battle already reads finished while the point does not,
                            // so redrawing waits until the latest battle start plus
                            // ClanWarBattleDuration; for example, starts at 1000 and 1200 with a
                            // duration of 300 give 1500.
                            StartCoroutine(WaitForEndBattles(battlesEnd));
                        }
                    }
                }
                else
                {
                    ShowManagement(_isMySquadHere);
                }
            }
        }

        private IEnumerator WaitForEndBattles(int battlesEndTime)
        {
            // Polls server time twice a second, then redraws with the stored flag; the redraw may
            // reach the finished state or start another wait.
            while (GameTime.ServerTime < battlesEndTime)
            {
                yield return new WaitForSeconds(0.5F);
            }

            UpdateView(_isMySquadHere);
        }

        private void ShowManagement(bool isMySquadHere)
        {
            _battleAnimation.SetActive(false);
            UpdateIconSize(isMySquadHere);
            _playerFlagObject.SetActive(isMySquadHere);
            _playerGlowObject.SetActive(isMySquadHere);
            _clanFlagObject.SetActive(false);

            // While the map is being edited, the count comes from the editor's copy, so the label
            // shows placements that have not been applied yet.
            int current, maxCount = _point.MaxSlotsCount;
            if (_point.MapInfo.EditingNow && _point.MapInfo.EditorChanges.EditableMap != null)
            {
                current = _point.MapInfo.EditorChanges.EditableMap.GetSquadsInPoint(_point.Id).Count;
            }
            else
            {
                current = _point.MapInfo.GetSquadsInPoint(_point.Id).Count;
            }

            _label.text = string.Format("{0}/{1}", current, maxCount);
            // For example, 2/3 is yellow and 3/3 is white.
            _label.color = maxCount == current ? Color.white : _yellow;
        }

        private void ShowBattles(bool isMySquadHere)
        {
            _battleAnimation.SetActive(true);
            UpdateIconSize(isMySquadHere);
            _playerFlagObject.SetActive(isMySquadHere);
            _playerGlowObject.SetActive(isMySquadHere);
            _clanFlagObject.SetActive(false);
            _label.text = "...";
            _label.color = Color.white;
        }

        private void ShowFinished(bool isMySquadHere)
        {
            _battleAnimation.SetActive(false);
            UpdateIconSize(isMySquadHere);
            _playerFlagObject.SetActive(isMySquadHere);
            // The glow is off in the finished state, while the player flag still follows
            // isMySquadHere.
            _playerGlowObject.SetActive(false);
            // A winner id of 0 is treated as no winner.
            if (_point.BattleState != null && _point.BattleState.Winner != 0)
            {
                IClanData winnerData = _clanWarMapInfo.GetClan(_point.BattleState.Winner);
                _clanFlagObject.SetActive(true);
                _clanEmblem.Init(winnerData.Emblem, "#FFFFFF");
                _label.text = winnerData.Name;

                var playerClan = Main.Instance.Session.ClanManager.GetPlayerClanSafe();
                // Yellow only when the player has a clan and it is the winner; a null clan gives
                // white.
                _label.color = playerClan != null && playerClan.Id == winnerData.Id ? _yellow : Color.white;
            }
            else
            {
                _clanFlagObject.SetActive(false);
                _label.text = Localization.Get("LID.ClanWar.MapUi.NoWinner");
                _label.color = Color.white;
            }
        }

        private void UpdateIconSize(bool scaled)
        {
            // Resetting to the native size first makes the 1.2 factor apply to the sprite's own
            // size, so a 100x80 icon becomes 120x96 on every call instead of growing with each
            // redraw.
            _icon.SetNativeSize();
            if (scaled)
            {
                var iconRect = _icon.rectTransform;
                iconRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, iconRect.rect.width * 1.2F);
                iconRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, iconRect.rect.height * 1.2F);
            }
        }

        void IMapPointConcreteView.HandleClick()
        {
            // Does nothing when no handler was given.
            _clickHandler?.Invoke(_point);
        }

        bool IMapPointConcreteView.IsActive()
        {
            // activeInHierarchy is false if this object or any of its parents is inactive.
            return gameObject.activeInHierarchy;
        }
        
        public RectTransform TitleTransform => _label.rectTransform;
    }
}
