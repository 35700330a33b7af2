/*
 * Places one localized description label into the offer scheme grid: it moves into the cell at its
 * place's upper-left position, takes the size the grid computes for that place and uses the
 * scheme's anchor for alignment.
 */
using static Sh.Settings.OfferWindowScheme.Types;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Offer
{
    public class OfferDescriptionText : MonoBehaviour
    {
        [SerializeField] private Text _textLabbel;
        [SerializeField] private OfferSchemeGrid _grid;

        public void Clear()
        {
            _textLabbel.text = string.Empty;
        }

        public void Init(TextScheme descriptionScheme)
        {
            // This overload treats the scheme's Text as a localization key; the other accepts
            // already localized text.
            Init(descriptionScheme, Localization.Get(descriptionScheme.Text));
        }

        public void Init(TextScheme descriptionScheme, string localizedText)
        {
            _textLabbel.text = localizedText;
            _textLabbel.alignment = descriptionScheme.Anchor;

            _textLabbel.rectTransform.SetParent(_grid.GetCell(descriptionScheme.Place.Size,
                descriptionScheme.Place.UpperLeftPosition), false);
            _textLabbel.rectTransform.anchoredPosition = Vector2.zero;
            _textLabbel.rectTransform.sizeDelta = _grid.GetSizeDelta(descriptionScheme.Place);
        }
    }
}
