/*
 * Holds a clan together with an optional dialog context and an optional action. The carousel cell
 * uses the presence of the context to choose between switching pages in an open dialog and opening
 * a new one.
 */
using System;
using Sh.Clans;
using Sh.UnityUI.Dialogs.Clans;

namespace Scripts.UnityUI.Dialogs.Clans
{
	public class ClanInfoItem
	{
		private readonly IClanData _clan;
		private readonly ClanDialogStateContext _context;
		private readonly Action _action;

		/// <summary>
		/// context and action default to null, and HasClanDialogContext only reports whether a
		/// context was given.
		/// </summary>
		public ClanInfoItem(IClanData clan, ClanDialogStateContext context = null, Action action = null)
		{
			_clan = clan;
			_context = context;
			_action = action;
		}

		public IClanData GetClan()
		{
			return _clan;
		}

		public bool HasClanDialogContext()
		{
			return _context != null;
		}

		public ClanDialogStateContext GetClanDialogContext()
		{
			return _context;
		}

		public Action GetShowPreviousDialogAction()
		{
			return _action;
		}
	}
}
