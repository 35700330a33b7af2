using Sh.Storage;
using Sh.Units;

namespace Sh.UnityUI
{
	/// <summary>
	/// The unit's equipment as a rune would leave it: the item's info with the stat bounds that
	/// the rune puts on the wearer.
	/// </summary>
	public class EquipmentInfoRunePreviewController : StoredEquipmentInfoController
	{
		private readonly EquipmentRestrictionsRunePreviewController _restrictions;

		public EquipmentInfoRunePreviewController(UnitEquipment equipment, StoredRune rune)
			: base(StoredItemFactory.CreateEquipmentCandidate(equipment.EquipmentEntry), null, null, false, true)
		{
			_restrictions = new EquipmentRestrictionsRunePreviewController(rune.GetItemId());
		}

		public override IEquipmentRestrictionsController GetRestrictionsController() => _restrictions;
	}
}
