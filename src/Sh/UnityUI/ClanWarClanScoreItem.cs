/*
 * Shows one ranked clan row: the place followed by a dot, the clan name and emblem, and the score.
 * Places one to three take their label colour from a three-entry static list, any higher place is
 * white, and a place below one throws.
 */
using System;
using System.Collections.Generic;
using Sh.Clans;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;
using ClanEmblem = Sh.ServerInteraction.ClanInfo.Types.ClanEmblem;

namespace Sh.UnityUI
{
    public class ClanWarClanScoreItem : MonoBehaviour
    {
        [SerializeField]
        private Text _placeLabel;

        [SerializeField]
        private ClanNameWithEmblem _clanInfo;

        [SerializeField]
        private Text _scoreLabel;

        public void Init(string clanName, ClanEmblem emblem, int score, int place)
        {
            if (place <= 0)
            {
                throw new Exception($"Place must be positive integer, got {place}");
            }

            _placeLabel.text = $"{place}.";
            // Place 2 reads index 1, while place 4 exceeds the count of 3 and gets white.
            _placeLabel.color = place > _placeToColorScheme.Count ? Color.white : _placeToColorScheme[place - 1];
            _clanInfo.Init(clanName, emblem);
            _scoreLabel.text = score.ToString();
        }

        private static readonly List<Color> _placeToColorScheme = new List<Color>
        {
            UIUtils.HexToColor("E3AB00"),
            UIUtils.HexToColor("84A9B6"),
            UIUtils.HexToColor("FE8041")
        };
    }
}
