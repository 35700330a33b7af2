/*
 * Fills one row of a clan war result list with the clan's place, name, summed rating gain, summed
 * resource gain and a new emblem instance. Init can be called again on a row that is being reused.
 * The previous emblem is destroyed before a new one is made, so a row holds at most one emblem at
 * a time.
 */
using Sh.ServerInteraction;
using Scripts.UnityUI.Dialogs.Clans;
using static Sh.ServerInteraction.ClanWarScoresResult.Types;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

namespace Sh.UnityUI.Dialogs.News.CustomNews
{
    public class ClanWarResultClanInfoRowItem : MonoBehaviour
    {
        [SerializeField] private Text _position;
        [SerializeField] private Text _clanName;
        [SerializeField] private Text _clanResource;
        [SerializeField] private Text _clanRating;
        
        [SerializeField] private Transform _emblemContainer;
        [SerializeField] private ClanEmblemView _emblemPrefab;
        
        private ClanEmblemView _emblem;
        
        public void Init(ClanScore clanPosition)
        {
            _position.text = String.Format("{0}.", clanPosition.Place);
            _clanName.text = clanPosition.Clan.Name;
            // Rating and resource are each the sum of the per-activity values and are shown with a
            // leading plus. For example, rating values 120 and 30 give "+" followed by
            // StringUtils.FormatInt(150).
            _clanRating.text = String.Format("+{0}", StringUtils.FormatInt(GetTotalValue(clanPosition.ClanRatingsList)));
            _clanResource.text = String.Format("+{0}", StringUtils.FormatInt(GetTotalValue(clanPosition.ClanResourceList)));

            ClearEmblem();
            _emblem = Instantiate(_emblemPrefab);
            _emblem.Init(clanPosition.Clan.Standard, "#FFFFFF");
            _emblem.transform.SetParent(_emblemContainer, false);
        }

        /// <summary>
        /// Adds up the Value of every entry. An empty list gives 0, which is then shown as "+" with
        /// the formatted zero.
        /// </summary>
        private int GetTotalValue(IList<ActivityScoreValue> clanResourceList)
        {
            var sum = 0;
            for (int i = 0; i < clanResourceList.Count; i++)
            {
                sum += clanResourceList[i].Value;
            }
            return sum;
        }

        void ClearEmblem()
        {
            if (_emblem != null)
            {
                // Destroy only takes effect at the end of the frame, so the emblem is detached
                // first. This takes it out of the container at once, and the old and new emblems
                // never share the container.
                _emblem.transform.SetParent(null);
                Destroy(_emblem.gameObject);
            }
        }
    }
}
