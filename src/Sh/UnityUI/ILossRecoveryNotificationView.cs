/*
 * Declares a loss recovery notice with a title, a description, OK button text and handler,
 * resource and spell lines, and a close call.
 */
using System;
using Sh.Settings;

namespace Sh.UnityUI
{
	public interface ILossRecoveryNotificationView
	{
		void SetTitle(string text);
		void SetDescription(string text);
		void SetOkButton(string text, Action handler);
		void AddResource(ResourceType resource, int value);
		void AddSpell(string icon, int count);
		void Close();
	}
}
