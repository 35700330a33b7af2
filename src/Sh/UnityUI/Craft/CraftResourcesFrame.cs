/*
 * Shows a craft's requirements as piece slots followed by price views, rebuilt from scratch on
 * each SetResources. A click on the frame opens a CraftRequiredResourcesTooltip at the frame's
 * position, under the nearest GuiBase parent. It then passes that tooltip to the handler from
 * SetFrameClickedHandler, which fills in its texts. With no handler set, the click does nothing.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;
using ResourceValue = Sh.Settings.Resources.Types.ResourceValue;

namespace Sh.UnityUI.Craft
{
    /// <summary>
    /// What a craft needs: pieces and resources. A click on the frame opens the tooltip that the
    /// handler fills in.
    /// </summary>
    public class CraftResourcesFrame : MonoBehaviour
    {
        [SerializeField]
        private Text _title;

        [SerializeField]
        private RectTransform _container;

        [SerializeField]
        private CraftPieceSlot _craftPiecePrefab;

        [SerializeField]
        private PriceView _pricePrefab;

        [SerializeField]
        private Button _frameButton;

        private Action<ICraftRequiredResourcesTooltip> _clickHandler;

        private void Awake()
        {
            // The listener is added once in Awake, so the handler can be swapped later without
            // touching listeners.
            _frameButton.onClick.AddListener(OnFrameClicked);
        }

        public void SetTile(string title)
        {
            _title.text = title;
        }

        public void SetResources(IList<PiecePack> craftPieces, IList<ResourceValue> resources)
        {
            // Destroy takes effect at the end of the frame, so the old children still sit in the
            // container while the new ones are added.
            foreach (Transform child in _container)
            {
                Destroy(child.gameObject);
            }

            foreach (var pack in craftPieces)
            {
                var slot = Instantiate(_craftPiecePrefab);
                slot.Init(pack, true);
                // Passing false keeps the prefab's local layout instead of its world position.
                slot.transform.SetParent(_container, false);
            }

            foreach (var resource in resources)
            {
                var price = Instantiate(_pricePrefab);
                price.Init(resource.Type, resource.Value);
                price.transform.SetParent(_container, false);
            }
        }

        public void SetFrameClickedHandler(Action<ICraftRequiredResourcesTooltip> handler)
        {
            _clickHandler = handler;
        }

        private void OnFrameClicked()
        {
            if (_clickHandler == null)
            {
                return;
            }

            var tooltip = Main.Instance.GuiManager.ShowTooltip<CraftRequiredResourcesTooltip>(GetComponentInParent<GuiBase>(), transform.position);
            _clickHandler(tooltip);
        }
    }
}
