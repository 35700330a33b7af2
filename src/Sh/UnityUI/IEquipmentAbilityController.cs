/*
 * Sets up an equipment ability view inside a container, using a given description factory.
 */
using UnityEngine;

namespace Sh.UnityUI
{
	public interface IEquipmentAbilityController
	{
		void InitView(Sh.UI.IAbilityDescriptionFactory abilityDescriptionFactory, RectTransform container);
	}
}
