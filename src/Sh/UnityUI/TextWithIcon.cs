using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// A label of the tooltips whose text may sit beside an icon of the prefab.
	/// </summary>
	public class TextWithIcon : Text
	{
	}
}
