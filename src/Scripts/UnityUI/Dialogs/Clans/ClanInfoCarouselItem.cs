/*
 * Carousel cell for one clan. Init creates its own emblem copy under the container and fills in
 * the name, invite policy, member count and rating; Clear destroys that copy. A click switches the
 * open clan dialog to this clan's pages when the item carries a dialog context, and otherwise
 * closes open dialogs and opens a new ClanDialog.
 */
using Sh;
using Sh.Clans;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Clans;
using UnityEngine;
using UnityEngine.UI;

namespace Scripts.UnityUI.Dialogs.Clans
{
	public class ClanInfoCarouselItem : CarouselItem<ClanInfoItem>
	{
		[SerializeField] private ClanEmblemView _emblemPrefab;
		[SerializeField] private RectTransform _emblemContainer;
		[SerializeField] private Text _clanName;
		[SerializeField] private Text _policy;
		[SerializeField] private Text _membersCount;
		[SerializeField] private Text _ratingValue;

		private IClanData _clan;
		private ClanEmblemView _emblem;

		public override ClanInfoItem Data { get; protected set; }

		public override void Init(ClanInfoItem data)
		{
			Data = data;
			_clan = data.GetClan();

			// Every Init creates a new emblem instance from the prefab, and only Clear destroys
			// it.
			_emblem = Instantiate<ClanEmblemView>(_emblemPrefab);
			_emblem.Init(_clan.Emblem, "#FFFFFF");
			_emblem.transform.SetParent(_emblemContainer, false);

			_clanName.text = _clan.Name;
			_policy.text = ClanUtils.GetClanTypeLocalization(_clan.InvitePolicy);
			// Shown as "current/max", for example 12/30.
			_membersCount.text = _clan.MembersCount.FormatInt() + "/" + _clan.MaxMembersCount.FormatInt();
			_ratingValue.text = _clan.Rating.FormatInt();
		}

		public override void Clear()
		{
			if (_emblem != null)
			{
				// The emblem is detached first because Unity defers Destroy, so it leaves the
				// container at once.
				_emblem.transform.SetParent(null);
				Destroy(_emblem.gameObject);
				_emblem = null;
			}
		}

		public void OnClicked()
		{
			if (Data.HasClanDialogContext())
			{
				var context = ClanDialogStateContext.CreateForClanInfo(Data.GetClanDialogContext(), _clan);
				context.Dialog.SetPages(context, context.GetFirstTabType());
			}
			else
			{
				Main.Instance.GuiManager.CloseActiveDialogs();
				// The item's stored action, which may be null, is passed on to the new dialog.
				Main.Instance.GuiManager.ShowDialog<ClanDialog>().Init(false, _clan, Data.GetShowPreviousDialogAction());
			}
		}
	}
}
