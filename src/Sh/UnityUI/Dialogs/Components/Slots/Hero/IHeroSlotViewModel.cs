/*
 * Supplies what a hero slot view draws (name, frame, icon background, geometry, font size and
 * transparency) plus click handling and disposal.
 */
using System;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Components.Slots.Hero
{
	public interface IHeroSlotViewModel
	{
		void Dispose();
		bool HasHeroIcon();
		String GetName();
		bool IsNameVisible();
		HeroSlotFrameType GetFrameType();
		bool IsIconDesaturated();
		HeroSlotIconBackgroundType GetIconBackgroundType();
		bool IsTransparent();
		bool IsClickable();
		void HandleClick();
		HeroSlotGeometryType GetGeometryType();
		bool HasWhiteNameColor();
		HeroSlotFontSize GetFontSize();
	}
}
