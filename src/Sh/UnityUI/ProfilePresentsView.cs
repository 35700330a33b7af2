using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// The profile's presents page: the received presents in a carousel (or the empty text) and,
	/// on another's profile, the button that sends one.
	/// </summary>
	public class ProfilePresentsView : ProfileView<IProfilePresentsData>
	{
		[SerializeField] private PresentsProfileCarousel _carousel;
		[SerializeField] private Text _emptyLabel;
		[SerializeField] private GameObject _sendPresentButton;

		protected override IProfilePresentsData GetData(ProfileData data)
		{
			return data.Presents;
		}

		protected override void Init()
		{
			List<IPresentPresenter> presenters = Data.GetReceivedPresents()
				.Select(present => (IPresentPresenter)new PresentPresenter(present, Data)).ToList();
			for (int i = 0; i < presenters.Count; i++)
			{
				((PresentPresenter)presenters[i]).SetNeighbors(i > 0 ? presenters[i - 1] : null, i + 1 < presenters.Count ? presenters[i + 1] : null);
			}
			_carousel.Init(presenters);
			_emptyLabel.gameObject.SetActive(presenters.Count == 0);
			_emptyLabel.text = Localization.Get(Data.GetEmptyReceivedMessagesLid());
			_sendPresentButton.SetActive(Data.IsSendPresentButtonVisible());
		}

		public void OnSendPresentClick()
		{
			PresentsPurchasePresenter.ShowDialog(Data);
		}
	}
}
