/*
 * Keeps the list it was last initialised with and gives every prepared element a callback that
 * returns the stored field. Elements therefore read whatever list the latest Init supplied.
 */
using System.Collections.Generic;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap.SquadInfo
{
	public class CoopSquadUnitCarousel : BaseCarousel<CoopSquadUnitData, CoopSquadUnitElement>
	{
		private IList<CoopSquadUnitData> _data;
		
		public override void Init(IList<CoopSquadUnitData> data, CoopSquadUnitData scrollToThisElement = null)
		{
			_data = data;
			base.Init(data, scrollToThisElement);
		}

		protected override void PrepareRestoredElement(CarouselItem<CoopSquadUnitData> element)
		{
			var unitElement = (CoopSquadUnitElement) element;
			unitElement.SetGetUnitsCallback(() => _data);
		}
	}
}
