/*
 * Coop travel point title that is reachable only through its explicit ITravelPointTitleView
 * methods, which set the label text and show or hide the whole object.
 */
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens.BattleMap
{
    public class TravelPointCoopTitleView : MonoBehaviour, ITravelPointTitleView
    {
        [SerializeField] private Text _titleLabel;

        void ITravelPointTitleView.SetTitle(string text)
        {
            _titleLabel.text = text;
        } 

        void ITravelPointTitleView.SetVisible(bool visible)
        {
            gameObject.SetActive(visible);
        }
    }
}
