/*
 * Shows the point dialog page for a point with no participants. Init only loads the
 * "attentionBack" icon into the image and makes it visible once loading completes; Refresh does
 * nothing.
 */
using Sh.Clans.ClanWars;
using Sh.Clans.ClanWars.MapInfo;
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.ClanWars
{
	public class ClanWarPointNoParticipantPage : ClanWarPointDialog.ClanWarPointPage
	{
		[SerializeField]
		private RawIconLoader _loader;

		[SerializeField]
		private Image _icon;

		public override void Init(ClanWarPointInfo info, ClanWarMapManager manager)
		{
			_loader.Load(_icon, delegate
			{
				_icon.gameObject.SetActive(true);
			}, "attentionBack");
		}

		public override void Refresh()
		{
		}

		public override ClanWarPointDialog.ClanWarPointPageType PageType
		{
			get
			{
				return ClanWarPointDialog.ClanWarPointPageType.NoParticipants;
			}
		}
	}
}
