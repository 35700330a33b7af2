using Sh.Clans;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Clans
{
	/// <summary>
	/// A page of the clan dialog: the dialog opens it with a state context and closes it when
	/// another page or state replaces it. A page that shows a clan gets the full clan data when
	/// the requested info arrives.
	/// </summary>
	public abstract class AbstractClanPage : MonoBehaviour
	{
		[SerializeField]
		private ClanPageType _pageType;

		protected ClanDialogStateContext _context;

		public ClanPageType PageType
		{
			get { return _pageType; }
		}

		public void Open(ClanDialogStateContext context)
		{
			_context = context;
			gameObject.SetActive(true);
			Init();
		}

		public void Close()
		{
			ClearPage();
			_context = null;
			gameObject.SetActive(false);
		}

		protected abstract void Init();

		protected abstract void ClearPage();

		public virtual void RefreshClanData(IClanDataFull clanData)
		{
		}
	}
}
