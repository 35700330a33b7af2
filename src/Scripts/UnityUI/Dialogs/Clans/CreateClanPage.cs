using System.Collections.Generic;
using Sh;
using Sh.ServerInteraction;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Clans;
using UnityEngine;
using UnityEngine.UI;
using Locale = Sh.Settings.Locale;

namespace Scripts.UnityUI.Dialogs.Clans
{
	/// <summary>
	/// Page for creating a clan: its name and description, how it takes members, the rating it asks
	/// of them, its region and its emblem, picked on the emblem page and kept in the state's clan
	/// info. A name that the settings do not allow is refused before anything is sent.
	/// </summary>
	public class CreateClanPage : AbstractClanPage
	{
		[SerializeField] private InputField _name;
		[SerializeField] private InputField _description;
		[SerializeField] private Text _policy;
		[SerializeField] private Text _minRating;
		[SerializeField] private Text _region;
		[SerializeField] private RectTransform _emblemContainer;
		[SerializeField] private ClanEmblemView _emblemPrefab;

		private static readonly ClanInvitePolicy[] Policies = { ClanInvitePolicy.OPEN, ClanInvitePolicy.BY_REQUEST, ClanInvitePolicy.PRIVATE };

		private ClanEmblemView _emblem;
		private ClanDialogStateContext _filledContext;
		protected ClanInvitePolicy _invitePolicy;
		protected int _minRatingToJoin;
		protected int _localeId;

		protected override void Init()
		{
			// Back from the emblem page the state is the same, and what was entered stays.
			if (_filledContext != _context)
			{
				_filledContext = _context;
				Fill();
			}
			if (_context.ClanInfo.Emblem == null)
				_context.ClanInfo.SetEmblem(CreateDefaultEmblem());
			_emblem = Instantiate<ClanEmblemView>(_emblemPrefab);
			_emblem.Init(_context.ClanInfo.Emblem, "#FFFFFF");
			_emblem.transform.SetParent(_emblemContainer, false);
			ShowSettings();
		}

		/// <summary>
		/// A new clan: no name, open, no rating asked, the first region.
		/// </summary>
		protected virtual void Fill()
		{
			_name.text = string.Empty;
			_description.text = string.Empty;
			_invitePolicy = ClanInvitePolicy.OPEN;
			_minRatingToJoin = 0;
			_localeId = DataHelper.Locales.GetDefault().Id;
		}

		/// <summary>
		/// The first back and icon, in the icon's first colour.
		/// </summary>
		private static ClanInfo.Types.ClanEmblem CreateDefaultEmblem()
		{
			var icon = DataHelper.Clans.GetEmblemIcons()[0];
			return new ClanInfo.Types.ClanEmblem(1, DataHelper.Clans.GetEmblemBacks()[0].Id, icon.Id, icon.ClanColorsNullOrEmpty ? null : (int?)icon.ClanColorsList[0]);
		}

		protected override void ClearPage()
		{
			if (_emblem != null)
			{
				_emblem.transform.SetParent(null);
				Destroy(_emblem.gameObject);
				_emblem = null;
			}
		}

		protected string Description
		{
			get { return _description.text.Trim(); }
			set { _description.text = value; }
		}

		private void ShowSettings()
		{
			_policy.text = ClanUtils.GetClanTypeLocalization(_invitePolicy);
			_minRating.text = _minRatingToJoin.FormatInt();
			_region.text = Localization.Get(DataHelper.Locales.GetLocale(_localeId).Lid);
		}

		public void OnPolicyClick()
		{
			_invitePolicy = Policies[(System.Array.IndexOf(Policies, _invitePolicy) + 1) % Policies.Length];
			ShowSettings();
		}

		/// <summary>
		/// The next of the settings' ratings a clan may ask.
		/// </summary>
		public void OnMinRatingClick()
		{
			IList<int> ratings = DataHelper.Clans.GetMinRatingIntervals();
			_minRatingToJoin = ratings.Count > 0 ? ratings[(ratings.IndexOf(_minRatingToJoin) + 1) % ratings.Count] : 0;
			ShowSettings();
		}

		public void OnRegionClick()
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<SelectClanRegionDialog>();
			dialog.Init(locale =>
			{
				_localeId = locale.Id;
				ShowSettings();
				dialog.Hide(false);
			});
		}

		public void OnEmblemClick()
		{
			var context = ClanDialogStateContext.CreateForSelectEmblem(_context);
			context.Dialog.SetPages(context, ClanPageType.SelectEmblem);
		}

		public void OnCreateClick()
		{
			var name = _name.text.Trim();
			if (!DataHelper.Clans.IsValidName(name))
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Error.InvalidName"));
				return;
			}
			_context.Manager.CreateClan(new ClanInfo(0, name, 0, _invitePolicy, _context.ClanInfo.Emblem, Description, _minRatingToJoin, null, _localeId, null, null));
		}
	}
}
