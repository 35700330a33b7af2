/*
 * Dialog where the player builds a crusade squad across tabbed pages, one for units and one for
 * spells and defence. Clicking a tab activates the matching page and calls its Show. The send
 * button validates every page. Once all pages are accepted, it fills a CreateCrusadeSquadBuilder
 * and passes it to the crusade manager to start the crusade.
 */
namespace Sh.UnityUI.Dialogs.Crusade.CreateSquad
{
    using Sh.UnityUI.BattleInfo;
    using System.Collections.Generic;
    using UnityEngine;

    public class CreateCrusadeSquadDialog : BaseDialog
    {
        [SerializeField]
        private CreateCrusadeSquadPage[] _pages;
        [SerializeField]
        private BattleInfoTab _unitsTab;
        [SerializeField]
        private BattleInfoTab _spellsTab;


        public void Init()
        {
            _unitsTab.OnClick += ChangeBattleTab;
            _spellsTab.OnClick += ChangeBattleTab;
            ChangeBattleTab(BattleInfoTab.BattleTab.Units);
        }

        public void ChangeBattleTab(BattleInfoTab.BattleTab type)
        {
            _unitsTab.SetActive(type == BattleInfoTab.BattleTab.Units);
            _spellsTab.SetActive(type == BattleInfoTab.BattleTab.SpellsAndDefence);

            switch (type)
            {
                case BattleInfoTab.BattleTab.Units:
                    SetCurrentPage(CreateCrusadeSquadPage.PageType.units);
                    break;
                case BattleInfoTab.BattleTab.SpellsAndDefence:
                    SetCurrentPage(CreateCrusadeSquadPage.PageType.spells);
                    break;
                default:
                    Sh.Utils.Log.Logger.Error("Can't find battle tab type " + type);
                    break;
            }
        }

        /// <summary>
        /// Each page is activated before Show runs, so its OnEnable has already handed over its
        /// drop action when Show initializes it; pages of other types are deactivated.
        /// </summary>
        private void SetCurrentPage(CreateCrusadeSquadPage.PageType type)
        {
            foreach (var page in _pages)
            {
                bool needShow = (page.GetPageType() == type);
                page.gameObject.SetActive(needShow);
                if (needShow)
                    page.Show();
            }
        }

        public void OnCancelClick()
        {
            Hide(false);
        }

        public void OnSendSquadButtonClicked()
        {
            var typesToCheck = new List<CreateCrusadeSquadPage.PageType>();
            TryStartCrusade(typesToCheck);
        }

        /// <summary>
        /// Can be re-entered: the list of page types already accepted, and this method itself, are
        /// passed to ShowNotFilledWarning so a page can resume the attempt later. The first page
        /// below its minimum count ends the attempt with a warning message.
        /// </summary>
        private void TryStartCrusade(IList<CreateCrusadeSquadPage.PageType> typesToCheck)
        {
            foreach (var page in _pages)
            {
                if (!page.MinCountPlaced)
                {
                    Main.Instance.GuiManager.ShowMessage(
                        Localization.Get("LID.Crusade.CreateSquad.MinUnitsSquadNeeded"
                        , page.MinCountForSquad), ColorUtils.Warning);
                    return;
                }
            }
            var builder = new CreateCrusadeSquadBuilder();
            foreach (var page in _pages)
            {
                // Pages already in the list add their data without being checked again, a filled
                // page is added to the list, and the first unfilled page shows its warning and
                // ends the loop.
                if (typesToCheck.Contains(page.GetPageType()))
                {
                    page.PutDataIntoRequest(builder);
                }
                else if (page.SelectedListFilled())
                {
                    typesToCheck.Add(page.GetPageType());
                    page.PutDataIntoRequest(builder);
                }
                else
                {
                    page.ShowNotFilledWarning(typesToCheck, TryStartCrusade);
                    break;
                }
            }

            // A break leaves the count below the page count, so nothing is sent on that attempt.
            bool allPagesValid = (typesToCheck.Count == _pages.Length);

            if (allPagesValid)
            {
                Main.Instance.Session.CrusadeManager.StartCrusade(builder);
            }
        }
    }
}
