/*
 * Offers one more worker for diamonds and shows how many worker slots are filled. Awake loads the
 * background and tape sprites, starts the worker icon load and builds one empty slot image per
 * possible worker; Refresh then marks filled slots and shows either the next price or the
 * max-count label. A buy click checks diamonds, sends the request to the server, applies the cost
 * and the new worker locally and refreshes.
 */
using Sh.Checkers;
using Sh.ResourceLoading.Icons;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs
{
	public class BuyWorkerDialog : BaseDialog
	{
        [SerializeField]
        private Image _backgroundLeftPart;

        [SerializeField]
        private Image _backgroundRightPart;

        [SerializeField]
        private Image _tapeLeftPart;

        [SerializeField]
        private Image _tapeRightPart;

		[SerializeField]
		private Image _worker;

		[SerializeField]
		private GridLayoutGroup _countsGrid;

		[SerializeField]
		private Text _countLabel;

		[SerializeField]
		private Sprite _fullWorkerSprite;

		[SerializeField]
		private Sprite _emptyWorkerSprite;

		[SerializeField]
		private PriceView _price;

		[SerializeField]
		private RectTransform _maxCountLabel;

		[SerializeField]
		private RectTransform _button;

		[SerializeField]
		private Image _fullImagePrefab;

	    [SerializeField]
	    private RawIconLoader _iconLoader;

	    private Sprite _backgroundSprite;
        private Sprite _tapeSprite;
             
	    protected void Awake()
	    {
            // Each loaded sprite is set on the left image and reused on the right one; the
            // references are kept so OnDestroy can unload them.
            _backgroundSprite = UIUtils.LoadSpriteFromResourcesAndAssignToImage("Gui/BuyWorkers/bgOffer", _backgroundLeftPart);
	        _backgroundRightPart.sprite = _backgroundSprite;
            
            _tapeSprite = UIUtils.LoadSpriteFromResourcesAndAssignToImage("Gui/BuyWorkers/tapeOffer", _tapeLeftPart);
	        _tapeRightPart.sprite = _tapeSprite;

            // The worker image stays hidden until the icon loader reports completion.
            _worker.gameObject.SetActive(false);
            _iconLoader.Load(_worker, () => _worker.gameObject.SetActive(true), "workman");

            int maxWorkers = DataHelper.GetMaxPossibleWorkersCount();

            // Slot images are created only here; Refresh only swaps sprites, so it needs at least
            // as many grid children as the worker count.
            for (int i = 0; i < maxWorkers; ++i)
			{
				Image image = Instantiate(_fullImagePrefab);
				image.gameObject.SetActive(true);
				image.sprite = _emptyWorkerSprite;
				image.transform.SetParent(_countsGrid.transform, false);
			}

			Refresh();
		}

	    protected void OnDestroy()
	    {
            // Releases the two sprites loaded in Awake.
            UIUtils.UnloadResourcesSprite(_backgroundSprite);
            UIUtils.UnloadResourcesSprite(_tapeSprite);
	    }
	    
		private void Refresh()
		{
			int maxWorkers = DataHelper.GetMaxPossibleWorkersCount();
			int workersCount = Game.Instance.Location.WorkersCount;
			// For example 3 of 5 workers shows the localized label followed by 3/5.
			_countLabel.text = Localization.Get("LID.Window.BuyWorkerDialog.CountLabel") + " " + workersCount + "/" + maxWorkers;

			// Only the first workersCount slots are set full; the rest keep the empty sprite from
			// Awake.
			for (int i = 0; i < workersCount; ++i)
			{
				Transform child = _countsGrid.transform.GetChild(i);
				Image image = child.GetComponent<Image>();
				image.sprite = _fullWorkerSprite;
			}

			if (maxWorkers > workersCount)
			{
				// The price is looked up by the number of workers already owned.
				int price = DataHelper.GetPriceForBuyWorker(Game.Instance.Location.WorkersCount);
				_price.Init(ResourceType.DIAMOND, price, false, true, true);
			}
			else
			{
				// At the maximum the buy button is replaced by the max-count label.
				_button.gameObject.SetActive(false);
				_maxCountLabel.gameObject.SetActive(true);
			}
		}

		/// <summary>
		/// The price is recomputed from the current count at click time; the restore action reopens
		/// this dialog, and this method is the retry after a checker dialog. If the check fails,
		/// the dialog hides.
		/// </summary>
		public void OnBuyButtonClicked()
		{
			ResourcesCollection resourcesCollection = new ResourcesCollection(ResourceType.DIAMOND, DataHelper.GetPriceForBuyWorker(Game.Instance.Location.WorkersCount));

			var enoughResourcesCase = CheckerCaseFactory.CreateForHasEnoughResources(resourcesCollection, () => { Main.Instance.GuiManager.ShowDialog<BuyWorkerDialog>(); });
			if (ComplexChecker.CheckAndShowDialog(enoughResourcesCase, OnBuyButtonClicked))
			{
				ExtendedGameRequest<BuyWorkerRequest> request = new ExtendedGameRequest<BuyWorkerRequest>(BaseRequest.Types.Type.BUY_WORKER, BuyWorkerRequest.Cmd,
															new BuyWorkerRequest(Game.Instance.Location.WorkersCount));
				// The request is sent and the local state changed right away, without waiting for
				// a server reply.
				ServerConnector.Instance.Send(request);

				// Applies the inverted price as a resource delta to the location's resources.
				Game.Instance.Location.OurResources.DeltaResources(resourcesCollection.Invert());
				Game.Instance.Location.AddWorker();

				// Runs after AddWorker so the label, slots and price reflect the new count.
				Refresh();
			}
			else
				Hide(false);
		}
	}
}
