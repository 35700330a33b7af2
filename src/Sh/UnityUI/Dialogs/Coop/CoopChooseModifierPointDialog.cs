/*
 * Dialog for a modifier-choice point on the battle map, exposing the leader and follower
 * participant views and the prepare view through ICoopChooseModifierPointView. While it waits for
 * the server it shows a throbber in place of the content, and SetSelected switches between the
 * selected and not-selected layouts. Apart from OnDestroy, its members are explicit interface
 * implementations. Close only hides the dialog; the close handler fires from OnDestroy.
 */
using System;
using Sh.UnityUI.Dialogs.Coop.BattleMap;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop
{
	internal class CoopChooseModifierPointDialog : BaseDialog, ICoopChooseModifierPointView, ICoopPointInfoView
	{
		[SerializeField] private Text _waitingForServerStateLabel;
		[SerializeField] private GameObject _throbber;
		[SerializeField] private GameObject _content;
		[SerializeField] private GameObject _selectedPointView;
		[SerializeField] private GameObject _notSelectedPointView;
		[SerializeField] private Text _titleLabel;
		[SerializeField] private CoopChooseModifierPointParticipantView _leaderView;
		[SerializeField] private CoopChooseModifierPointParticipantView _followerView;
		[SerializeField] private Text _descriptionLabel;
		[SerializeField] private CoopPreparePointView _prepareTravelView;

		private event Action CloseHandler;


		ICoopPreparePointView ICoopChooseModifierPointView.PrepareView => _prepareTravelView;
		ICoopChooseModifierPointParticipantView ICoopChooseModifierPointView.Leader => _leaderView;
		ICoopChooseModifierPointParticipantView ICoopChooseModifierPointView.Follower => _followerView;


		void ICoopPointInfoView.SetWaitingForServerStateLabel(string text)
		{
			_waitingForServerStateLabel.text = text;
		}

		void ICoopPointInfoView.SetWaitingForServerState(bool waiting)
		{
			// The throbber and the content are kept mutually exclusive, so exactly one of them is
			// active.
			_throbber.SetActive(waiting);
			_content.SetActive(!waiting);
		}

		void ICoopPointInfoView.SetOnCloseHandler(Action handler)
		{
			// Assigning with = rather than += keeps only the latest handler.
			CloseHandler = handler;
		}

		void ICoopChooseModifierPointView.SetTitle(string text)
		{
			_titleLabel.text = text;
		}

		void ICoopChooseModifierPointView.SetSelected(bool selected)
		{
			_selectedPointView.SetActive(selected);
			_notSelectedPointView.SetActive(!selected);
		}

		void ICoopChooseModifierPointView.SetDescription(string text)
		{
			_descriptionLabel.text = text;
		}

		void ICoopPointInfoView.Close()
		{
			Hide(false);
		}

		protected void OnDestroy()
		{
			if (CloseHandler != null)
			{
				CloseHandler();
			}
		}
	}
}
