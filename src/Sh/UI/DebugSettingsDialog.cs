/*
 * Declares an empty dialog type deriving from BaseDialog, adding no members.
 */
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI
{
	internal class DebugSettingsDialog : BaseDialog
	{
	}
}
