using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Clans;
using Sh.ServerInteraction;

namespace Sh.UnityUI.Dialogs.Clans
{
	/// <summary>
	/// A state of the clan dialog: the pages of its tabs (tab index to page), the clan shown, the
	/// clan info being edited, and the state or action that Back returns to.
	/// </summary>
	public class ClanDialogStateContext
	{
		/// <summary>
		/// The clan info a clan is being created or edited with.
		/// </summary>
		public class EditableClanInfo
		{
			public EditableClanInfo(ClanInfo.Types.ClanEmblem emblem)
			{
				Emblem = emblem;
			}

			public ClanInfo.Types.ClanEmblem Emblem { get; private set; }

			public void SetEmblem(ClanInfo.Types.ClanEmblem emblem)
			{
				Emblem = emblem;
			}
		}

		private ClanDialogStateContext(ClanDialog dialog, ClanDialogStateContext backContext, Action backAction, IClanData clanData, EditableClanInfo clanInfo, params ClanPageType[] pages)
		{
			Dialog = dialog;
			BackContext = backContext;
			BackAction = backAction;
			ClanData = clanData;
			ClanInfo = clanInfo;
			Pages = new Dictionary<int, ClanPageType>();
			for (int i = 0; i < pages.Length; i++)
				Pages[i] = pages[i];
		}

		public ClanDialog Dialog { get; private set; }

		public ClanDialogStateContext BackContext { get; private set; }

		public Action BackAction { get; private set; }

		/// <summary>
		/// The clan that the state shows; null where no clan is shown.
		/// </summary>
		public IClanData ClanData { get; private set; }

		public EditableClanInfo ClanInfo { get; private set; }

		public Dictionary<int, ClanPageType> Pages { get; private set; }

		public IClanManager Manager
		{
			get { return Main.Instance.Session.ClanManager; }
		}

		/// <summary>
		/// The player's clan and the clans list, or, without a clan, creating one and the list of
		/// clans to join.
		/// </summary>
		public static ClanDialogStateContext CreateDefault(ClanDialog dialog, Action backAction)
		{
			IClanManager manager = Main.Instance.Session.ClanManager;
			if (manager.IsPlayerInClan())
				return new ClanDialogStateContext(dialog, null, backAction, manager.GetPlayerClan(), null, ClanPageType.Info, ClanPageType.Search);
			return new ClanDialogStateContext(dialog, null, backAction, null, new EditableClanInfo(null), ClanPageType.Create, ClanPageType.SearchToJoin);
		}

		public static ClanDialogStateContext CreateForClanInfo(ClanDialog dialog, IClanData clan, Action backAction)
		{
			return new ClanDialogStateContext(dialog, null, backAction, clan, null, ClanPageType.Info);
		}

		public static ClanDialogStateContext CreateForClanInfo(ClanDialogStateContext backContext, IClanData clan)
		{
			return new ClanDialogStateContext(backContext.Dialog, backContext, null, clan, null, ClanPageType.Info);
		}

		public static ClanDialogStateContext CreateForEdit(ClanDialogStateContext backContext)
		{
			IClanDataFull clan = backContext.Manager.GetPlayerClan();
			return new ClanDialogStateContext(backContext.Dialog, backContext, null, clan, new EditableClanInfo(clan.Emblem), ClanPageType.Edit);
		}

		public static ClanDialogStateContext CreateForSelectEmblem(ClanDialogStateContext backContext)
		{
			return new ClanDialogStateContext(backContext.Dialog, backContext, null, backContext.ClanData, backContext.ClanInfo, ClanPageType.SelectEmblem);
		}

		public ClanPageType GetFirstTabType()
		{
			return Pages.Values.First();
		}

		public ClanInfoType GetClanInfoType()
		{
			if (!Manager.IsPlayerInClan())
				return ClanInfoType.SomeClan;
			return ClanData != null && ClanData.Id == Manager.GetPlayerClan().Id ? ClanInfoType.MyClan : ClanInfoType.SomeClanButExsitsMy;
		}

		/// <summary>
		/// Only a player without a clan may try to join one, and the clan must let them.
		/// </summary>
		public bool CanTryJoinToClan(ClanInfoType infoType, IClanData clan)
		{
			return infoType == ClanInfoType.SomeClan && Manager.CanTryJoinToClan(clan);
		}
	}
}
