/*
 * Shows a compact crusade leader entry with place, name, clan, emblem and score, and opens a
 * character tooltip on click. The public Init unpacks a top-player entry into the private
 * overload. That overload stores the character that OnClick and CreateTooltipContext need.
 */
namespace Sh.UnityUI.Dialogs.Crusade.Components
{
    using Scripts.UnityUI.Dialogs.Clans;
    using Sh.Crusade;
    using Sh.ServerInteraction;
    using Sh.UI;
    using Sh.UnityUI.GuiSystem;
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    public class CrusadePeriodLeaderSmall : MonoBehaviour
    {
        [SerializeField]
        private Text _place;
        [SerializeField]
        private Text _name;
        [SerializeField]
        private Text _clanName;
        [SerializeField]
        private RectTransform _clanEmblemParent;
        [SerializeField]
        private ClanEmblemView _clanEmblemPrefab;
        [SerializeField]
        private Text _scoreText;
        private Sh.ServerInteraction.Character _character;
        private const string EmptyClanIconColor = "#C1C1C1";

        private CharacterTooltipContext CreateTooltipContext()
        {
            CharacterTooltipContext context = CharacterTooltipContext.CreateDefault(this._character);
            context.SetHideAllDialogsOnAboutClan(false);
            return context;
        }

        public void Init(CrusadeTopPlayer leader)
        {
            this.Init(leader.Place, leader.Player.Character, leader.Player.ClanInfo, leader.Score);
        }

        private void Init(int place, Sh.ServerInteraction.Character character, ClanInfo clanInfo, int score)
        {
            this._character = character;
            // Unlike the larger top-player row, the place is written as a formatted number with no
            // cap at 100.
            this._place.text = StringUtils.FormatInt(place);
            this._name.text = this._character.Name;
            this._clanName.text = (clanInfo != null) ? clanInfo.Name : Localization.Get("LID.Clans.EmptyClan", new object[0]);
            // Existing emblems are destroyed before a new one is instantiated, so repeated Init
            // calls leave exactly one. A player without a clan gets an emblem built from a null
            // standard.
            UIUtils.DestroyChildren(this._clanEmblemParent);
            this._scoreText.text = score.ToString();
            UnityEngine.Object.Instantiate<ClanEmblemView>(this._clanEmblemPrefab, this._clanEmblemParent, false).Init((clanInfo != null) ? clanInfo.Standard : null, "#C1C1C1");
        }

        public void OnClick()
        {
            // Before Init there is no character, so clicks are ignored. The tooltip opens at this
            // entry's position only when its context has buttons.
            if (this._character != null)
            {
                CharacterTooltipContext context = this.CreateTooltipContext();
                if (context.HasButtons())
                {
                    CharacterTooltip tooltip = Sh.Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(base.GetComponentInParent<GuiBase>(), base.transform.position);
                    tooltip.Init(context);
                }
            }
        }
    }
}
