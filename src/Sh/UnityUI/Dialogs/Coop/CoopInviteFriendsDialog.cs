using System.Collections.Generic;
using Sh.ClientCore.Scripts.Coop.Invites.FriendsInvite;
using Sh.Coop.BattleMap;
using Sh.Coop.Invites;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop
{
	/// <summary>
	/// The list of social friends to invite into a coop battle: one row per friend, rebuilt when the
	/// friends list refreshes. While not connected to the social network it offers the connect
	/// button instead; while the list is locked (a request in flight) a throbber shows.
	/// </summary>
	public class CoopInviteFriendsDialog : BaseDialog
	{
		[SerializeField] private RectTransform _rowsContainer;
		[SerializeField] private CoopInviteFriendRow _rowPrefab;
		[SerializeField] private GameObject _connectPanel;
		[SerializeField] private GameObject _throbber;
		[SerializeField] private GameObject _noFriendsLabel;

		private ICoopInviteFriendsList _friends;
		private ICoopBattleMap _battleMap;
		private readonly List<CoopInviteFriendRow> _rows = new List<CoopInviteFriendRow>();

		public void Init(ICoopInviteFriendsList friends, ICoopBattleMap battleMap)
		{
			Unsubscribe();
			_friends = friends;
			_battleMap = battleMap;
			_friends.OnFriendsRefresh += Refresh;
			_friends.OnFriendsLocked += Refresh;
			Refresh();
		}

		public void OnConnectClick()
		{
			if (_friends != null && !_friends.IsConnected() && !_friends.IsWaitingForLogin())
			{
				_friends.TryConnect();
				Refresh();
			}
		}

		private void Refresh()
		{
			bool connected = _friends.IsConnected();
			SetActive(_connectPanel, !connected);
			SetActive(_throbber, _friends.IsLocked || _friends.IsWaitingForLogin());

			foreach (var row in _rows)
			{
				Destroy(row.gameObject);
			}
			_rows.Clear();

			List<IFriendCoopInvite> friends = connected ? _friends.GetFriends() : new List<IFriendCoopInvite>();
			friends.Sort((a, b) => a.SortOrder.CompareTo(b.SortOrder));
			foreach (var friend in friends)
			{
				CoopInviteFriendRow row = Instantiate(_rowPrefab, _rowsContainer, false);
				row.Init(friend, !_friends.IsLocked);
				_rows.Add(row);
			}
			SetActive(_noFriendsLabel, connected && friends.Count == 0);
		}

		private static void SetActive(GameObject target, bool active)
		{
			if (target != null)
			{
				target.SetActive(active);
			}
		}

		private void Unsubscribe()
		{
			if (_friends != null)
			{
				_friends.OnFriendsRefresh -= Refresh;
				_friends.OnFriendsLocked -= Refresh;
			}
		}

		private void OnDestroy()
		{
			Unsubscribe();
		}
	}

	/// <summary>
	/// One friend in the coop invite list: name, level, online mark and the invite button (off
	/// once an invite is sent, or while a refused friend cannot be asked again).
	/// </summary>
	public class CoopInviteFriendRow : MonoBehaviour
	{
		[SerializeField] private Text _nameLabel;
		[SerializeField] private Text _levelLabel;
		[SerializeField] private GameObject _onlineMark;
		[SerializeField] private Button _inviteButton;
		[SerializeField] private GameObject _inviteSentMark;

		private IFriendCoopInvite _friend;

		public void Init(IFriendCoopInvite friend, bool interactable)
		{
			_friend = friend;
			_nameLabel.text = friend.Name;
			_levelLabel.text = StringUtils.FormatInt(friend.Level);
			if (_onlineMark != null)
			{
				_onlineMark.SetActive(friend.Online);
			}
			bool refusedRecently = friend.Refused && GameTime.ServerTime < friend.RefuseTime + friend.ReInviteInterval;
			_inviteButton.interactable = interactable && !friend.InviteSent && !refusedRecently;
			if (_inviteSentMark != null)
			{
				_inviteSentMark.SetActive(friend.InviteSent);
			}
		}

		public void OnInviteClick()
		{
			if (_friend != null && _friend.OnSendInviteAction != null)
			{
				_friend.OnSendInviteAction(_friend.PlayerId);
			}
		}
	}
}
