/*
 * Splits a trophy list into display chunks of at most five trophies and opens the trophy info
 * dialog when a trophy is clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Trophy;
using Sh.UnityUI.Dialogs.Trophy;
using Sh.UnityUI.GuiSystem;

namespace Sh.UnityUI {
    public class ProfileTrophiesChunk {
        private readonly List<PlayerTrophy> _trophies;
        private readonly bool _isVisit;

        /// <summary>
        /// The constructor copies the given list, and CreateChunks depends on that copy because it
        /// reuses and clears one buffer between chunks.
        /// </summary>
        public ProfileTrophiesChunk(List<PlayerTrophy> data, bool isVisit) {
            _trophies = new List<PlayerTrophy>();
            _trophies.AddRange(data);
            _isVisit = isVisit;
        }

        public List<PlayerTrophy> Trophies {
            get { return _trophies; }
        }

        /// <summary>
        /// The second Init argument is true only outside visit mode.
        /// </summary>
        public void HandleClick(TrophyData data) {
            var dialog = Main.Instance.GuiManager.ShowDialog<TrophyInfoDialog>();
            dialog.Init(data, !_isVisit);
            dialog.HideButtons();
        }

        public static List<ProfileTrophiesChunk> CreateChunks(List<PlayerTrophy> trophies, bool isVisit) {
            var profileTrophiesChunks = new List<ProfileTrophiesChunk>();
            int index = 0;
            List<PlayerTrophy> items = new List<PlayerTrophy>();
            while (index < trophies.Count) {
                // Twelve trophies give chunks of 5, 5 and 2, and an empty list gives no chunks.
                int count = Math.Min(trophies.Count - index, 5);
                items.Clear();
                for (int i = 0; i < count; i++) {
                    items.Add(trophies[index + i]);
                }

                profileTrophiesChunks.Add(new ProfileTrophiesChunk(items, isVisit));
                index += count;
            }

            return profileTrophiesChunks;
        }
    }
}
