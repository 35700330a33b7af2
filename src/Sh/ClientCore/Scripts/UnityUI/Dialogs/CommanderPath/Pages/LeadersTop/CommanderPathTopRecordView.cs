/*
 * Fills one row of the leaders top from a rating record: place, character name and level, clan
 * name and emblem, score, place change and an info icon. Init must run first, because it stores
 * the record that OnClick and CreateTooltipContext read. Only a PlayerRatingTopRecord is accepted;
 * any other record is logged, leaves the row's widgets as they were and does not activate it.
 * OnClick opens a CharacterTooltip only when a tooltip context built the same way as the one
 * behind the info icon has buttons.
 */
using System.Linq;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.ClientCore.Scripts.Data;
using Sh.Festivals.RatingTop;
using Sh.Settings;
using Sh.UI;
using Sh.Utils.Log;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;
using Log = Sh.Utils.Log;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.CommanderPath.Pages.LeadersTop
{
    public class CommanderPathTopRecordView : MonoBehaviour
    {
        [SerializeField] private Text _placeText;
        [SerializeField] private Image _placeBackgroundImage;
        [SerializeField] private Color[] _placeColors;
        [SerializeField] private Text _characterName;
        [SerializeField] private Text _clanName;
        [SerializeField] private RectTransform _clanIconParent;
        [SerializeField] private Text _score;
        [SerializeField] private ClanEmblemView _clanEmblemPrefab;
        [SerializeField] private GameObject _infoIcon;
        [SerializeField] private Text _level;
        [SerializeField] private RatingPlaceDiff _ratingPlaceDiff;

        private const string EmptyClanIconColor = "#929ec5";

        private PlayerRatingTopRecord _record;

        public void Init(IRatingTopRecord record)
        {
            // A record of another type casts to null here, which also drops a record from an
            // earlier Init, so OnClick then does nothing.
            _record = record as PlayerRatingTopRecord;
            if (_record == null)
            {
                Log.Logger.Error("Rating record isn't PlayerRecord !");
                return;
            }

            // Places up to 100 are shown as numbers, and anything above collapses to the text
            // ">100".
            _placeText.text = _record.Place <= 100 ? _record.Place.ToString() : ">100";

            // Place 1 takes colour 0. Places past the array end reuse the last colour: place 5
            // with three colours gives index Min(2, 4) = 2. A place of 0 or below clamps to index
            // 0, and rows above 100 keep whatever colour the image already has.
            if (_placeColors.Length > 0 && _record.Place <= 100)
                _placeBackgroundImage.color =
                    _placeColors[Mathf.Min(_placeColors.Length - 1, Mathf.Max(0, _record.Place - 1))];

            _characterName.text = _record.Player.Character.Name;

            _clanName.text = _record.Player.ClanInfo != null
                ? _record.Player.ClanInfo.Name
                : Localization.Get("LID.Clans.EmptyClan");

            // Clearing first keeps a reused row from gathering one emblem per Init call.
            _clanIconParent.DestroyChildren();
            var icon = Instantiate(_clanEmblemPrefab, _clanIconParent);

            // Without a clan the emblem gets a null standard together with the fixed
            // EmptyClanIconColor.
            icon.Init(_record.Player.ClanInfo != null
                ? _record.Player.ClanInfo.Standard
                : null, EmptyClanIconColor);

            _score.text = StringUtils.FormatInt(_record.Score);
            // This is the same test OnClick makes, so the icon is visible exactly when a click
            // would open a tooltip.
            _infoIcon.SetActive(CreateTooltipContext().HasButtons());
            gameObject.SetActive(true);
            _level.text = _record.Player.Character.Level.ToString();
            _ratingPlaceDiff.Init(_record.PositionDiff);
        }

        public void OnClick()
        {
            if (_record == null)
                return;

            var context = CreateTooltipContext();
            if (context.HasButtons())
            {
                var tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(
                    GetComponentInParent<GuiBase>(),
                    transform.position);

                tooltip.Init(context);
            }
        }

        /// <summary>
        /// Builds a fresh context on every call and needs _record to be set; both callers reach it
        /// only after Init succeeded.
        /// </summary>
        private CharacterTooltipContext CreateTooltipContext()
        {
            var context = CharacterTooltipContext.CreateDefault(_record.Player.Character);
            context.SetHideAllDialogsOnAboutClan(false);
            return context;
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}
