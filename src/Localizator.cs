/*
 * On Awake, replaces the sibling Text's contents with Localization.Get of that text, then disables
 * itself so the lookup happens once.
 */
using Sh;
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class Localizator : MonoBehaviour
{
	protected void Awake()
	{
		if(!enabled)
			return;
		var textComponent = GetComponent<Text>();
		var s = textComponent.text;
		textComponent.text = Localization.Get(s);
		enabled = false;
	}
}
