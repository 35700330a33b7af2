/*
 * Builds the trophy profile section for the player's own location from its trophy manager. Locked
 * trophies are dropped, the trophies placed on pedestals are collected in pedestal order, and the
 * unlocked trophies are grouped into display chunks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Trophy;
using Sh.UnityUI.Dialogs.Trophy;
using Sh.UnityUI.GuiSystem;

namespace Sh.UnityUI {
    public class OurNormalLocationProfileTrophiesData : IProfileTrophiesData {
        public OurNormalLocationProfileTrophiesData() {
            TrophiesOnPedestal = new List<PlayerTrophy>();
            AllTrophiesChunks = new List<ProfileTrophiesChunk>();

            var playerTrophies = Game.Instance.Location.TrophyManager;
            var pedestals = playerTrophies.Pedestals;
            var trophies =
                playerTrophies.GetTrophies().Where(trophy => new TrophyData(trophy).State != TrophyData.TrophyDataState.Locked)
                    .ToList();
            foreach (var pedestal in pedestals) {
                if (pedestal.Value.TrophyId != null) {
                    TrophiesOnPedestal.Add(trophies.Find(element => element.Id == pedestal.Value.TrophyId));
                }
            }

            AllTrophiesChunks = ProfileTrophiesChunk.CreateChunks(trophies, false);
            // Trophies count as present only when the location has a trophy room and at least one
            // unlocked trophy exists.
            HasTrophies = Game.Instance.Location.Rooms.GetRoomByType(Settings.Room.Types.Type.TROPHY_ROOM) != null && AllTrophiesChunks.Count > 0;
        }

        public bool HasTrophies { get; private set; }

        public List<PlayerTrophy> TrophiesOnPedestal { get; private set; }

        public List<ProfileTrophiesChunk> AllTrophiesChunks { get; private set; }

        /// <summary>
        /// Opens the info dialog with true as the second Init argument, the same as a non-visit
        /// chunk, and hides its buttons.
        /// </summary>
        public void HandleClick(TrophyData data) {
            var dialog = Main.Instance.GuiManager.ShowDialog<TrophyInfoDialog>();
            dialog.Init(data, true);
            dialog.HideButtons();
        }
    }
}
