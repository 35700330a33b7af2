/*
 * Shows one clan waiting for a battle as a copied emblem inside its container next to the clan
 * name. Init does all the work, and each call adds another emblem copy to the container.
 */
namespace Sh.UnityUI.Dialogs.ClanWars.Components
{
    using Scripts.UnityUI.Dialogs.Clans;
    using Sh.Clans;
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    public class ClanWarClanWaintingForBattle : MonoBehaviour
    {
        [SerializeField]
        private ClanEmblemView _emblemPrefab;
        [SerializeField]
        private RectTransform _emblemContainer;
        [SerializeField]
        private Text _clanName;

        public void Init(IClanData clan)
        {
            ClanEmblemView view = UnityEngine.Object.Instantiate<ClanEmblemView>(this._emblemPrefab);
            view.Init(clan.Emblem, "#FFFFFF");
            view.transform.SetParent(this._emblemContainer, false);
            this._clanName.text = clan.Name;
        }
    }
}
