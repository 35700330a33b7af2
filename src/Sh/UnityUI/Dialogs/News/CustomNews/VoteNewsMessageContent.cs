/*
 * Displays a voting news message: a header, a description, a header image, and two panels built
 * from the same variant list. One panel holds small selectable VoteItems with the voted variant
 * checked; the other holds big VoteDescriptionItems. A click is refused if a vote already exists.
 * Otherwise a yes/no dialog asks for confirmation, and a yes on a message that has not expired
 * records the variant, runs ClaimRewardAction and rebuilds the small panel.
 */
using System.Linq;
using Sh.ResourceLoading.Icons;
using Sh.Settings;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Sh.UnityUI.Dialogs.News.CustomNews {
	public class VoteNewsMessageContent : CustomNewsMessageContent<VotingNewsMessage> {
		[SerializeField]
		private Text _headerText;

		[SerializeField]
		private Image _headerImage;

		[SerializeField]
		private GameObject _throbber;

		[SerializeField]
		private Text _description;

		[SerializeField]
		private GameObject _smallVariantPrefab;

		[SerializeField]
		private RectTransform _smallVariantContainer;

		[SerializeField]
		private GameObject _bigVariantPrefab;

		[SerializeField]
		private RectTransform _bigVariantContainer;

		private RawIconLoader _iconLoader;

		protected override void RefreshContent() {
		    gameObject.SetActive(true);

			_headerText.text = Message.LocalizedHeader;
			_description.text = Message.LocalizedText;

			_throbber.SetActive(true);
			_headerImage.gameObject.SetActive(false);

			GetIconLoader()
				.Load(_headerImage, OnHeaderImageLoaded, Message.Image);

			RefreshVoteVariantPanel();
            RefreshVoteDescriptionVariantPanel();
		}
        
		private void OnHeaderImageLoaded() {
			_headerImage.gameObject.SetActive(true);
			_throbber.SetActive(false);
		}

		private RawIconLoader GetIconLoader() {
			return _iconLoader ?? (_iconLoader = gameObject.AddComponent<RawIconLoader>());
		}

		private void RefreshVoteVariantPanel() {
			UIUtils.DestroyChildren(_smallVariantContainer);

			// The voted id is compared with each variant's id; an id that matches none leaves
			// every item unchecked.
			var votedVariant = Message.GetVotedVariant();
		    var variantList = Message.GetVoteVariantList();
            foreach (var variant in variantList) {
				var item = Instantiate(_smallVariantPrefab, _smallVariantContainer.transform);
                var voteItem = item.GetComponent<VoteItem>();
                voteItem.SetVariantData(variant);
			    // Must follow SetVariantData, which clears the check.
			    voteItem.SetCheck(variant.Id == votedVariant);
                voteItem.SetClickCallback(OnVoteClick);
			}
		}

        private void RefreshVoteDescriptionVariantPanel() {
            // Only the description panel is rebuilt here; it does not depend on the vote.
            UIUtils.DestroyChildren(_bigVariantContainer);

            var variantList = Message.GetVoteVariantList();
            foreach (var variant in variantList) {
                var item = Instantiate(_bigVariantPrefab, _bigVariantContainer.transform);
                var voteItem = item.GetComponent<VoteDescriptionItem>();
                voteItem.SetVariantData(variant);
            }
        }

        private void OnVoteClick(int variantId) {
            // Counts as voted only when the stored voted id matches a listed variant; any other
            // value lets voting go ahead.
            var voted = Message.GetVoteVariantList().Any(p => p.Id == Message.GetVotedVariant());
		    if (voted) {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.NewsDialog.VoteMail.AlreadyVoted"));
                return;
		    }

		    var list = Message.GetVoteVariantList();
		    // First throws if no variant has this id; the ids come from items built from this same
		    // list.
		    var votedVariantTitle = list.First(s => s.Id == variantId).Title;
            var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
            dialog.InitYesNoDialog(
                Localization.Get("LID.NewsDialog.VoteMail.Confirm.Title"), 
                Localization.Get("LID.NewsDialog.VoteMail.Confirm.Description", Localization.Get(votedVariantTitle)), 
                Localization.Get("LID.Yes"),
                Localization.Get("LID.No"));
            dialog.OnYesNo = (value) => {
                if (value) {
                    // Expiry is checked again when yes is pressed, because the message can expire
                    // while the dialog is open; the vote is then dropped.
                    if (Message.IsExpired()) {
                        return;
                    }
                    // The vote is set before ClaimRewardAction so the action sees the chosen id;
                    // the small panel is then rebuilt to move the check.
                    Message.SetVotingId(variantId);
                    ClaimRewardAction?.Invoke(Message);
                    RefreshVoteVariantPanel();
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.NewsDialog.VoteMail.VotingComplete"));
                }
                dialog.Hide();
            };

        }
    }
}
