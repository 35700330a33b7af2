/*
 * One row of the clan-war result list. It shows the place number coloured by rank, the clan name
 * with a different colour for the player's clan, the emblem, and rating and resource values. Each
 * value starts at its sum without place rewards. For places 1 to 3 that have a positive place
 * reward, a goblet is shown and the PlayAnimation trigger fires. Once OnGobletAnimationEndScale is
 * called, the values count up to their full totals over two seconds and the TextFadeOut trigger
 * fires.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.ServerInteraction;
using static Sh.Settings.ClanWarsSettings;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using ClanWarsSettings = Sh.Settings.ClanWarsSettings;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanWarResult
{
    [RequireComponent(typeof(Animator))]
    public class ClanWarResultPositionItem : MonoBehaviour
    {
        [SerializeField]
        private Text _position;

        [SerializeField]
        private Text _clanName;

        [SerializeField]
        private ClanEmblemView _clanEmblemView;

        [SerializeField]
        private Transform _clanEmblemRoot;

        [SerializeField]
        private GameObject _animatedObject;

        [SerializeField]
        private Image _gobletIcon;

        [SerializeField]
        private SpriteStorage _gobletsStorage;

        [SerializeField]
        private ValueItem _clanRatingValueItem;

        [SerializeField]
        private ValueItem _clanResourceValueItem;

        [SerializeField]
        private Colors _colors;

        [SerializeField]
        private Animator _animator;

        private const float AnimationDuration = 2f;

        private const string PlayAnimationTrigger = "PlayAnimation";

        private const string TextFadeOutTrigger = "TextFadeOut";

        /// <summary>
        /// Instantiated on the first Init and reused afterwards, so calling Init again does not add
        /// extra emblems under _clanEmblemRoot.
        /// </summary>
        private ClanEmblemView _currentClanEmblem;

        internal void Init(ClanWarScoresResult.Types.ClanScore clanScore)
        {
            _clanRatingValueItem.Init(clanScore.ClanRatingsList);
            _clanResourceValueItem.Init(clanScore.ClanResourceList);
            _position.text = $"{clanScore.Place}.";
            _position.color = GetPlaceColor(clanScore.Place);
            _clanName.text = clanScore.Clan.Name;
            // The player's clan gets CurrentClanTextColor and every other clan gets
            // DefaultTextColor. GetPlayerClan is read for each row.
            _clanName.color = ((clanScore.Clan.Id != Main.Instance.Session.ClanManager.GetPlayerClan().Id) ? _colors.DefaultTextColor : _colors.CurrentClanTextColor);
            if (_currentClanEmblem == null)
            {
                _currentClanEmblem = Object.Instantiate(_clanEmblemView);
                _currentClanEmblem.transform.SetParent(_clanEmblemRoot, worldPositionStays: false);
            }
            // The emblem view is filled from the clan's Standard with a white colour string.
            _currentClanEmblem.Init(clanScore.Clan.Standard, "#FFFFFF");
            _animatedObject.SetActive(value: false);
            // The animated object was hidden just above, so other places, or top-three rows with
            // no place reward, show no goblet. For example, place 2 with a PLACE_2 resource of 50
            // gets the silver goblet and the animation.
            if (clanScore.Place >= 1 && clanScore.Place <= 3 && HasAnyAdditonalValues(clanScore))
            {
                _gobletIcon.sprite = GetGobletSprite(clanScore.Place);
                _animatedObject.SetActive(value: true);
                _animator.SetTrigger("PlayAnimation");
            }
        }

        /// <summary>
        /// Adds every value and then subtracts the ones whose type is not a place activity, which
        /// leaves the sum of the place entries. For example, resources PARTICIPATE 10 and PLACE_1
        /// 100 give 10 + 100 - 10 = 100, so the result is true. Ratings are checked only when the
        /// resource place sum is not positive.
        /// </summary>
        private bool HasAnyAdditonalValues(ClanWarScoresResult.Types.ClanScore clanScore)
        {
            int placeResources = 0;
            for (int i = 0; i < clanScore.ClanResourceList.Count; i++)
            {
                placeResources += clanScore.ClanResourceList[i].Value;
                if (clanScore.ClanResourceList[i].ActivityType != ClanWarsSettings.Types.ClanWarActivityType.CLAN_WAR_PLACE_1 
                    && clanScore.ClanResourceList[i].ActivityType != ClanWarsSettings.Types.ClanWarActivityType.CLAN_WAR_PLACE_2 
                    && clanScore.ClanResourceList[i].ActivityType != ClanWarsSettings.Types.ClanWarActivityType.CLAN_WAR_PLACE_3)
                {
                    placeResources -= clanScore.ClanResourceList[i].Value;
                }
            }
            if (placeResources > 0)
            {
                return true;
            }
            int placeRatings = 0;
            for (int j = 0; j < clanScore.ClanRatingsList.Count; j++)
            {
                placeRatings += clanScore.ClanRatingsList[j].Value;
                if (clanScore.ClanRatingsList[j].ActivityType != ClanWarsSettings.Types.ClanWarActivityType.CLAN_WAR_PLACE_1 
                    && clanScore.ClanRatingsList[j].ActivityType != ClanWarsSettings.Types.ClanWarActivityType.CLAN_WAR_PLACE_2 
                    && clanScore.ClanRatingsList[j].ActivityType != ClanWarsSettings.Types.ClanWarActivityType.CLAN_WAR_PLACE_3)
                {
                    placeRatings -= clanScore.ClanRatingsList[j].Value;
                }
            }
            if (placeRatings > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Starts the count-up. Until this runs, both values keep the sums without place rewards
        /// that Init set.
        /// </summary>
        public void OnGobletAnimationEndScale()
        {
            StartCoroutine(ParamsAnimation());
        }

        /// <summary>
        /// Advances t from 0 toward 1 using frame time and yields once per frame. Afterwards both
        /// values are set to 1, so they end on the exact totals even when the last frame
        /// overshoots. For example, with deltaTime 0.5 the steps are t = 0, 0.25, 0.5, 0.75, then
        /// 1.
        /// </summary>
        private IEnumerator ParamsAnimation()
        {
            float playTime = 0f;
            while (playTime < 2f)
            {
                float t = playTime / 2f;
                _clanRatingValueItem.UpdateValue(t);
                _clanResourceValueItem.UpdateValue(t);
                playTime += Time.deltaTime;
                yield return null;
            }
            _clanRatingValueItem.UpdateValue(1f);
            _clanResourceValueItem.UpdateValue(1f);
            _animator.SetTrigger("TextFadeOut");
        }

        /// <summary>
        /// Returns null for any place other than 1 to 3; Init only asks for those places.
        /// </summary>
        private Sprite GetGobletSprite(int position)
        {
            switch (position)
            {
                case 1:
                    return _gobletsStorage.GetSprite("gobletGold");
                case 2:
                    return _gobletsStorage.GetSprite("gobletSilver");
                case 3:
                    return _gobletsStorage.GetSprite("gobletBronze");
                default:
                    return null;
            }
        }

        /// <summary>
        /// Places other than 1 to 3, including zero or negative ones, use the default text colour.
        /// </summary>
        private Color GetPlaceColor(int position)
        {
            switch (position)
            {
                case 1:
                    return _colors.FirstPlaceColor;
                case 2:
                    return _colors.SecondPlaceColor;
                case 3:
                    return _colors.ThirdPlaceColor;
                default:
                    return _colors.DefaultTextColor;
            }
        }

        /// <summary>
        /// A struct held in serialized fields. The row calls Init and UpdateValue directly on those
        /// fields, so the changes to _currentValue and _targetValue stay in the fields.
        /// </summary>
        [Serializable]
        public struct ValueItem
        {
            public Text Value;

            public Text AdditionalValue;

            public Image ArrowIcon;

            public Color DefaultColor;

            public Color ActiveAnimationColor;

            /// <summary>
            /// Starting value: the sum of the entries that are not place rewards.
            /// </summary>
            private int _currentValue;

            /// <summary>
            /// Final value: the sum of all entries.
            /// </summary>
            private int _targetValue;

            /// <summary>
            /// Used for both the resource and the rating lists, despite the parameter name.
            /// </summary>
            internal void Init(ReadOnlyCollection<ClanWarScoresResult.Types.ActivityScoreValue> clanResourceList)
            {
                _currentValue = 0;
                _targetValue = 0;
                for (int i = 0; i < clanResourceList.Count; i++)
                {
                    _targetValue += clanResourceList[i].Value;
                    if (clanResourceList[i].ActivityType != ClanWarsSettings.Types.ClanWarActivityType.CLAN_WAR_PLACE_1 
                        && clanResourceList[i].ActivityType != ClanWarsSettings.Types.ClanWarActivityType.CLAN_WAR_PLACE_2 
                        && clanResourceList[i].ActivityType != ClanWarsSettings.Types.ClanWarActivityType.CLAN_WAR_PLACE_3)
                    {
                        _currentValue += clanResourceList[i].Value;
                    }
                }
                Value.text = $"+{StringUtils.FormatInt(_currentValue)}";
                Value.color = DefaultColor;
                // Shows the place-reward part on its own. For example, a target of 110 and a
                // current value of 10 show "+10" in Value and FormatInt of 100 here.
                AdditionalValue.text = StringUtils.FormatInt(_targetValue - _currentValue);
                AdditionalValue.color = ActiveAnimationColor;
                ArrowIcon.color = ActiveAnimationColor;
            }

            /// <summary>
            /// t at 1 or more shows the final total in the default colour. Smaller t shows the
            /// interpolated value in the animation colour.
            /// </summary>
            internal void UpdateValue(float t)
            {
                // Also taken when t is NaN, because the comparison is negated.
                if (!(t < 1f))
                {
                    Value.text = $"+{StringUtils.FormatInt(_targetValue)}";
                    Value.color = DefaultColor;
                }
                else
                {
                    // Mathf.Lerp clamps t to 0..1, and the int cast truncates. For example, going
                    // from 10 to 110 at t = 0.5 shows +60.
                    float shownValue = Mathf.Lerp(_currentValue, _targetValue, t);
                    Value.text = $"+{StringUtils.FormatInt((int)shownValue)}";
                    Value.color = ActiveAnimationColor;
                }
            }
        }

        [Serializable]
        public struct Colors
        {
            public Color DefaultTextColor;

            public Color CurrentClanTextColor;

            public Color FirstPlaceColor;

            public Color SecondPlaceColor;

            public Color ThirdPlaceColor;
        }
    }
}
