/*
 * Builds a battle-casualties list. AddUnit and AddHero each instantiate a slot prefab and fill it
 * from a battle unit or from hero data. Both then hand the slot to AddSlot, which parents it under
 * the grid and regrows the grid's height to fit every child.
 */
using Sh.Battle;
using Sh.Heroes;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using UnityEngine;
using UnityEngine.UI;

namespace Sh
{
    public class CasualtiesPanel : MonoBehaviour
    {
        [SerializeField] private GridLayoutGroup _grid;
        [SerializeField] private CasualtiesUnitSlot _slotPrefab;
        [SerializeField] private HeroSlotView _heroSlotPrefab;
        
        public void AddUnit(BattleUnit battleUnit)
        {
            var slot = Instantiate<CasualtiesUnitSlot>(_slotPrefab);
            slot.Init(battleUnit);
            AddSlot(slot.transform);
        }

        public void AddHero(IHeroData hero)
        {
            var heroSlot = Instantiate(_heroSlotPrefab);
            heroSlot.SetViewModel(
                new DefaultHeroSlotViewModel(hero, HeroSlotGeometryType.BattleEnd)
                    .SetHasWhiteNameColor(true)
                    .SetFontSize(HeroSlotFontSize.Large));
            AddSlot(heroSlot.transform);
        }
        
        private void AddSlot(Transform slot)
        {
            // Height is cell height times child count, counted after the new slot is parented.
            // With 80-unit cells and 3 slots, the grid becomes 240 tall and its width is kept.
            var transform = _grid.GetComponent<RectTransform>();
            slot.SetParent(transform, false);
            transform.sizeDelta = new Vector2(transform.sizeDelta.x, _grid.cellSize.y * transform.childCount);
        }
    }
}
