using Sh.Settings;
using UnityEngine;
using static Sh.Settings.Unit;
using Sh.Settings.Unit.Types;

namespace Sh.UnityUI.Dialogs.Components {
	public class UnitStatRestrictionBuilder {
	}
}
