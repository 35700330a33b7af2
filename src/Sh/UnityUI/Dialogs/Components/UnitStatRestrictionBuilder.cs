/*
 * Declares a class with no members, so it holds no state and has no behavior.
 */
using Sh.Settings;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Components {
	public class UnitStatRestrictionBuilder {
	}
}
