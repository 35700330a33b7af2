/*
 * Builds the trophy profile section for a visited location from server trophy entries. When
 * hasTrophies is false, both lists stay empty. Otherwise, entries whose id is unknown to trophy
 * settings are dropped from both lists, locked trophies are removed from the full list only, and
 * that list is chunked in visit mode.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Trophy;
using Sh.UnityUI.Dialogs.Trophy;
using Sh.UnityUI.GuiSystem;

namespace Sh.UnityUI {
    public class VisitLocationProfileTrophiesData : IProfileTrophiesData {
        public VisitLocationProfileTrophiesData(bool hasTrophies, ReadOnlyCollection<TrophyEntry> trophiesOnPedestal,
            ReadOnlyCollection<TrophyEntry> trophies) {
            HasTrophies = hasTrophies;
            TrophiesOnPedestal = new List<PlayerTrophy>();
            AllTrophiesChunks = new List<ProfileTrophiesChunk>();
            if (HasTrophies) {
                TrophiesOnPedestal =
                    trophiesOnPedestal.Select(element => new PlayerTrophy(element))
                        .Where(t => DataHelper.Trophy.TrophyExists(t.Id))
                        .ToList();
                List<PlayerTrophy> visitTrophies =
                    trophies.Select(element => new PlayerTrophy(element))
                        .Where(t => DataHelper.Trophy.TrophyExists(t.Id))
                        .ToList();
                visitTrophies.RemoveAll(
                    element => new TrophyData(element).State == TrophyData.TrophyDataState.Locked);
                AllTrophiesChunks = ProfileTrophiesChunk.CreateChunks(visitTrophies, true);
            }
        }

        public bool HasTrophies { get; private set; }

        public List<PlayerTrophy> TrophiesOnPedestal { get; private set; }

        public List<ProfileTrophiesChunk> AllTrophiesChunks { get; private set; }

        /// <summary>
        /// Opens the info dialog with false as the second Init argument, matching chunks built in
        /// visit mode, and hides its buttons.
        /// </summary>
        public void HandleClick(TrophyData data) {
            var dialog = Main.Instance.GuiManager.ShowDialog<TrophyInfoDialog>();
            dialog.Init(data, false);
            dialog.HideButtons();
        }
    }
}
