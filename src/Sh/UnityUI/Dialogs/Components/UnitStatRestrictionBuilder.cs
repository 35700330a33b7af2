using Sh.Settings;
using Sh.Settings.Symbol;
using UnityEngine;
using Sh.Settings.Unit;
using Sh.Settings.Unit.Types;
using Sh.Utilities;
using Sh.Utilities.Extensions;

namespace Sh.UnityUI.Dialogs.Components {
	public class UnitStatRestrictionBuilder {
	}
}
