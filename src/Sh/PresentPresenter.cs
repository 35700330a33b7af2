/*
 * Drives the description dialog and the profile preview for one received present. Neighbour links
 * let the dialog step to the previous or next present. Opening the dialog subscribes to controller
 * changes so the dialog closes once the present expires, and destroying the view unsubscribes.
 * Removal asks for confirmation, removes the present locally, and tells the server only if that
 * local removal worked.
 */
using System;
using Sh.ServerInteraction;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.Checkers;
using Sh.Utils;

namespace Sh
{
	public class PresentPresenter : StoredPresentPresenter, IPresentPresenter
	{
		readonly IProfilePresentsData _profilePresentData;
		IPresentPresenter _previous, _next;
		IPresentDescriptionView _descriptionView;

		public PresentPresenter(IPresentData data, IProfilePresentsData profilePresentData) : base(data)
		{
			_profilePresentData = profilePresentData;
		}

		public void SetNeighbors(IPresentPresenter previous, IPresentPresenter next)
		{
			_previous = previous;
			_next = next;
		}

		public IPresentData GetData()
		{
			return Data;
		}

		public bool IsSenderFake()
		{
			// A missing sender or a negative character id marks a sender that is not a real
			// player. Such a sender's name is shown as a localization key.
			return Data.GetSender() == null || Data.GetSender().Character.Id < 0;
		}

		public string GetLocalizedSenderName()
		{
			if (Data.GetSender() == null)
			{
				return string.Empty;
			}
			return IsSenderFake() ? Localization.Get(Data.GetSender().Character.Name) : Data.GetSender().Character.Name;
		}

		public void PrepareDescriptionView(IPresentDescriptionView view)
		{
			_descriptionView = view;
			view.SetName(Localization.Get(Data.GetNameLid()));
			view.SetDescription(Data.GetDescription());
			view.SetIcon(Data.GetIconName());
			view.SetSenderName(GetLocalizedSenderName(), IsVisibleSenderName());
			view.SetLifeTime(Data.GetLifeTimeSeconds(), Data.GetSendTime());
			if (IsVisibleSenderName())
			{
				view.SetPrepareSenderTooltipHandler(HandleOpenSenderInfo);
			}
			else
			{
				view.SetPrepareSenderTooltipHandler(null);
			}
			view.SetPreviousPresentVisible(_previous != null);
			// The handlers capture the same view, so stepping to a neighbour refills this dialog
			// in place. The neighbour holds the view only to close it and does not track changes.
			view.SetPreviousPresentHandler(() => HandlePreviousPresent(view));
			view.SetNextPresentVisible(_next != null);
			view.SetNextPresentHandler(() => HandleNextPresent(view));
			var presentsController = Main.Instance.Session.Presents;
			// Whether the present is new is read before TryMarkAsViewed at the end of this method,
			// so the panel shows its state from before this view marked it.
			view.SetNewPanelVisible(presentsController.IsNotViewedPresent(_profilePresentData.GetRecipient().Character.Id, Data));
			view.SetCanRemove(_profilePresentData.IsRemovePresentButtonVisible());
			view.SetRemoveClickHandler(HandleRemovePresent);
			view.OnDestroyed += OnDescriptionViewDestroy;
			presentsController.TryMarkAsViewed(Data);
		}

		public void PrepareProfilePreview(IPresentProfilePreview preview)
		{
			preview.SetIcon(Data.GetIconName());
			var presentsController = Main.Instance.Session.Presents;
			preview.SetGlowVisible(presentsController.IsNotViewedPresent(_profilePresentData.GetRecipient().Character.Id, Data));
		}

		public void HandleOpenPresentDescription()
		{
			_descriptionView = Main.Instance.GuiManager.ShowDialog<PresentDescriptionDialog>();
			PrepareDescriptionView(_descriptionView);
			Main.Instance.Session.Presents.OnPresentsChanged += OnPresentsChange;
		}

		void OnDescriptionViewDestroy()
		{
			Main.Instance.Session.Presents.OnPresentsChanged -= OnPresentsChange;
			_descriptionView = null;
		}

		void HandleOpenSenderInfo(CharacterTooltip tooltip)
		{
			// Real senders whose name is hidden or who are not real players get no tooltip. A
			// tooltip with no buttons is hidden as well.
			if (!IsVisibleSenderName() || IsSenderFake())
			{
				tooltip.Hide();
				return;
			}
			var context = CreateDefaultTooltip(Data.GetSender().Character);
			if (context != null && context.HasButtons())
			{
				tooltip.Init(context);
			}
			else
			{
				tooltip.Hide();
			}
		}

		void HandleNextPresent(IPresentDescriptionView view)
		{
			if (_next != null)
			{
				_next.PrepareDescriptionView(view);
			}
		}

		void HandlePreviousPresent(IPresentDescriptionView view)
		{
			if (_previous != null)
			{
				_previous.PrepareDescriptionView(view);
			}
		}

		static CharacterTooltipContext CreateDefaultTooltip(Character character)
		{
			return new CharacterTooltipContext(CharacterTooltipContext.Type.Default, new TooltipCharacterInfo(character));
		}

		void HandleRemovePresent()
		{
			var confirmDialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
			confirmDialog.InitYesNoDialog(Localization.Get("LID.Presents.Description.Delete.Title"),
				Localization.Get("LID.Presents.Description.Delete.Description"),
				Localization.Get("LID.Presents.Description.Delete.Button.Ok"),
				Localization.Get("LID.Cancel"));
			confirmDialog.OnYesNo = OnRemovePresentConfirm;
		}

		void OnRemovePresentConfirm(bool confirm)
		{
			if (!confirm)
			{
				return;
			}
			// The dialog closes before the checks, so it also closes when the present has already
			// expired and nothing is removed.
			CloseDescriptionDialog();
			if (Main.Instance.Session.Presents.IsExpired(Data))
			{
				return;
			}
			// Removal always targets the session owner's list, whatever profile is open.
			if (Main.Instance.Session.Presents.RemoveReceivedPresentInRuntime(Game.Id, Data))
			{
				PresentCommands.SendRemovePresent(Data);
			}
		}

		bool IsVisibleSenderName()
		{
			// The sender stays hidden only on someone else's profile, when the sender chose to be
			// visible to the recipient alone.
			if (!_profilePresentData.IsOurProfile() && Data.GetSenderVisibilityState() == ReceievedPresentEntry.Types.VisibilityState.ONLY_RECIPIENT)
			{
				return false;
			}
			return true;
		}

		void OnPresentsChange(int characterId, bool addedOrRemoved)
		{
			// Reacts to any character's change, and closes only once this present has expired.
			if (Main.Instance.Session.Presents.IsExpired(Data))
			{
				CloseDescriptionDialog();
			}
		}

		void CloseDescriptionDialog()
		{
			if (_descriptionView != null)
			{
				_descriptionView.Hide(false);
			}
			_descriptionView = null;
		}
	}
}
