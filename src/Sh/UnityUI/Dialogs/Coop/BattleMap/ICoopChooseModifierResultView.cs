/*
 * Result view after choosing modifiers: a title, the buff and debuff with icons, a close button
 * and a close callback.
 */
using System;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	public interface ICoopChooseModifierResultView
	{

		void SetCloseCallback(Action closeCallback);

		void SetTitle(String text);

		void SetBuff(string name, string icon);

		void SetDebuff(string name, string icon);

		void SetCloseButton(string text, Action clickHandler);

		void Close();
	}
}
