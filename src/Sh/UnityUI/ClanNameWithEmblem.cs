/*
 * Shows a clan's name in a text label and builds an emblem view from a prefab, placed under the
 * emblem container and given the emblem data.
 */
namespace Sh.UnityUI
{
	using Scripts.UnityUI.Dialogs.Clans;
	using static ServerInteraction.ClanInfo.Types;
	using UnityEngine;
	using UnityEngine.UI;

    public class ClanNameWithEmblem : MonoBehaviour
    {
        [SerializeField] private Text _name;
        [SerializeField] private ClanEmblemView _emblemPrefab;
        [SerializeField] private Transform _emblemContainer;

        public void Init(string clanName, ClanEmblem emblem)
        {
            _name.text = clanName;

            ClanEmblemView emblemView = Instantiate(_emblemPrefab);
            // Passing false keeps the prefab's local layout instead of preserving its world
            // position under the new parent.
            emblemView.transform.SetParent(_emblemContainer, false);
            emblemView.Init(emblem);
        }
    }
}
