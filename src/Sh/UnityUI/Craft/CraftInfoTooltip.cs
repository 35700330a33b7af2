using System.Linq;
using Sh.Rooms;
using UnityEngine;

namespace Sh.UnityUI.Craft
{
    /// <summary>
    /// What the workshop can craft: one row per element of the group being crafted (the first
    /// group while nothing is crafted), with its time, pieces and resources.
    /// </summary>
    public class CraftInfoTooltip : BaseTooltip
    {
        [SerializeField]
        private RectTransform _elementsContainer;

        [SerializeField]
        private CraftInfoElement _elementPrefab;

        public void Init(WorkshopRoomStateHolder workshop)
        {
            var groups = workshop.ActiveCraftRules.ElementGroupsList;
            var group = workshop.HasActiveCraftElement()
                ? groups.FirstOrDefault(item => item.ElementsList.Any(element => element.Id == workshop.GetActiveCraftElement().Id))
                : groups.FirstOrDefault();
            if (group == null)
            {
                return;
            }

            for (int i = 0; i < group.ElementsList.Count; i++)
            {
                var row = Instantiate(_elementPrefab);
                row.Init(group.ElementsList[i], i == group.ElementsList.Count - 1);
                row.transform.SetParent(_elementsContainer, false);
            }
        }
    }
}
