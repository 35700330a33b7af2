/*
 * Shows the pedestal trophies of a profile: one carousel item for each pedestal trophy whose id
 * exists in trophy settings, with clicks passed on to the data object's HandleClick.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.UI;
using Sh.Trophy;
using Sh.UnityUI.Dialogs.Trophy;

namespace Sh.UnityUI {
    public class ProfileTrophiesView : ProfileView<IProfileTrophiesData> {
        [SerializeField] private RectTransform _trophiesTransform;
        [SerializeField] private TrophiesCarouselItem _trophyPrefab;
        [SerializeField] private Text _emptyPedestalsLabel;

        protected override IProfileTrophiesData GetData(ProfileData data) {
            return data.Trophies;
        }

        protected override void Init() {
            List<PlayerTrophy> pedestalTrophies = Data.TrophiesOnPedestal;

            foreach (var trophy in pedestalTrophies.Where(t => DataHelper.Trophy.TrophyExists(t.Id))) {
                var item = Instantiate(_trophyPrefab, _trophiesTransform, false);
                item.InitForProfile(new TrophyData(trophy), OnClickPedestal);
            }

            // The empty label follows the count of the whole pedestal list, taken before the
            // settings filter above.
            _emptyPedestalsLabel.gameObject.SetActive(pedestalTrophies.Count == 0);
        }

        private void OnClickPedestal(TrophyData data) {
            Data.HandleClick(data);
        }
    }
}
