/*
 * A modal Unity dialog that plays a chest-opening animation for a set of rewards, then offers to
 * open another stored chest, buy more, or continue. Each Init variant starts a coroutine that
 * waits for the chest prefab to load, while a delayed throbber may appear. The loaded prefab goes
 * to InitCommon, which builds the OpenChestAnimation. When the animation ends, OnAnimationEnd
 * decides which buttons to show. NextClick and OnBuyMoreClick destroy the current animation,
 * return to the loading state and set a waiting flag. HandleBack refuses to close the dialog until
 * the animation has finished and nothing is pending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Checkers;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Storage;
using Sh.UnityUI.Inventory;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;
using Sh.UnityUI.Dialogs.Chests;
using StoredItem = Sh.Storage.StoredItem;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI
{
	public class OpenChestDialog : BaseDialog
	{
        [SerializeField]
		private GameObject _throbberHolder;

		[SerializeField]
		private Image _nextChestIcon;

		[SerializeField]
		private Text _nextChestTitle;

		[SerializeField]
		private Button _openNextChestButton;

		[SerializeField]
		private Button _continueButton;

		[SerializeField]
		private RectTransform _buyMoreButton;

		[SerializeField]
		private Text _buyPriceValue;

		[SerializeField]
		private GameObject _darkBackground;

		[SerializeField]
		private Text _chestCounter;

		[SerializeField]
		private Text _chestTitle;

		[SerializeField]
		private RectTransform _bossRewardsTitle;

		/// <summary>
		/// Raised from OnAnimationEnd, right after the Continue button is shown.
		/// </summary>
		public event Action OnContinueButtonEnabled;

		/// <summary>
		/// Forwarded from the animation, but only handlers subscribed before InitCommon runs are
		/// passed on, because += copies the delegate's current invocation list.
		/// </summary>
		public event Action OnSlotAdded;

		/// <summary>
		/// Holds the pending throbber coroutine so it can be stopped; the routine clears it itself
		/// on finishing.
		/// </summary>
		private IEnumerator _showThrobberRoutined;
		/// <summary>
		/// Set only by the storage-based Init; the other Init overloads leave it at its default of
		/// 0.
		/// </summary>
		private int _chestId;
		private bool _isCanOpenFromStorage;
		private bool _isAnimationComplete;
		/// <summary>
		/// True from the moment a next chest or purchase is requested, which blocks HandleBack.
		/// </summary>
		private bool _isWaitForNextChest;
		private StoredChest _nextStoredChest;
		private InventoryItemIndex _itemIndex;
		private OpenChestAnimation _chestAnimation;
		private ChestGoodEntity _chestGoodEntity;
		private bool _isBossChest;
		/// <summary>
		/// Ids of chests whose stored count exceeded one. Every Init call except the boss one
		/// appends to this list, and nothing clears it.
		/// </summary>
		private List<int> _stackedChests = new List<int>();

		/// <summary>
		/// Starts fully hidden with the dark background on, and schedules the throbber right away.
		/// </summary>
		protected void Awake()
		{
			_openNextChestButton.gameObject.SetActive(false);
			_continueButton.gameObject.SetActive(false);
			_throbberHolder.gameObject.SetActive(false);
			_chestTitle.gameObject.SetActive(false);
			_chestCounter.gameObject.SetActive(false);
			_darkBackground.SetActive(true);
			RestartThrobberRoutine();
		}

		private void RestartThrobberRoutine()
		{
			// Stopping first keeps at most one throbber coroutine running.
			StopThrobberRoutine();
			_showThrobberRoutined = ShowThrobberRoutined();
			StartCoroutine(_showThrobberRoutined);
		}

		private void StopThrobberRoutine()
		{
			if(_showThrobberRoutined != null)
			{
				StopCoroutine(_showThrobberRoutined);
				_showThrobberRoutined = null;
			}
		}

		/// <summary>
		/// The throbber appears only if loading takes longer than half a second; InitCommon stops
		/// this routine and hides the holder once the prefab is ready.
		/// </summary>
		private IEnumerator ShowThrobberRoutined() 
		{
            yield return new WaitForSeconds(0.5f);
            _throbberHolder.SetActive(true);
            _showThrobberRoutined = null;
        }

		/// <summary>
		/// Starts loading the chest's prefab through the same manager used by LoadViewRoutined,
		/// without waiting for the load to finish.
		/// </summary>
		public void PreloadChestView(int chestId)
		{
			Chest chest = DataHelper.Chests.GetChest(chestId);
			Main.Instance.ChestResourcesManager.LoadChest(chest.Prefab);
		}

		/// <summary>
		/// No item index is passed and storage opening is off, so OnAnimationEnd will not offer a
		/// next chest.
		/// </summary>
		public void Init(string chestPrefabName, string openChestSound, IList<Reward> rewardList)
		{
			CreateStackedChestList();

			StartCoroutine(LoadViewRoutined(chestPrefabName, chestPrefab => {
				InitCommon(chestPrefab, openChestSound, rewardList, null, false);
			}));
		}

		/// <summary>
		/// Uses a fixed prefab and sound. _isBossChest makes OnAnimationEnd skip the next-chest
		/// offer and makes Hide skip the Opened reset.
		/// </summary>
		public void InitAsBossRewards(ReadOnlyCollection<Reward> bossRewards)
		{
			_isBossChest = true;
			_bossRewardsTitle.gameObject.SetActive(true);

			StartCoroutine(LoadViewRoutined("Chest_04", chestPrefab => {
				InitCommon(chestPrefab, "HC_Chest_Sources_Open", bossRewards, null, false);
			}));
		}

		public void Init(int chestId, IList<Reward> rewardList, InventoryItemIndex itemIndex, bool isCanOpenFromStorage)
		{
			CreateStackedChestList();
			_chestId = chestId;
			Chest chest = DataHelper.Chests.GetChest(chestId);
			StartCoroutine(LoadViewRoutined(chest.Prefab, chestPrefab => {
				ItemStorage inventory = Game.Instance.Location.Storage;
				List<StoredChest> currentChests = inventory.Chests.ToList();
				StoredChest existChest = currentChests.FirstOrDefault(x => x.Chest.Id == _chestId);
				int count = existChest != null ? existChest.Count : 0;
				_chestCounter.text = count.ToString();

				// For example, if storage held 3 copies of this chest when Init ran, its id is in
				// _stackedChests, so the counter shows the count and the title is shown. The count
				// itself is read after the load completes.
				bool isShow = isCanOpenFromStorage && _stackedChests.Any(id => id == _chestId);
				_chestCounter.gameObject.SetActive(isShow);
				_chestTitle.gameObject.SetActive(isShow);

				InitCommon(chestPrefab, chest.Sound, rewardList, itemIndex, isCanOpenFromStorage);
			}));
		}

		/// <summary>
		/// Polls once per frame until the loader reports the prefab as loaded, then passes the
		/// prefab to the callback.
		/// </summary>
		private IEnumerator LoadViewRoutined(string chestPrefab, Action<GameObject> onLoaded)
		{
			RestartThrobberRoutine();

			ChestViewLoader loader = Main.Instance.ChestResourcesManager.LoadChest(chestPrefab);

			while (!loader.IsLoaded) 
			{
				yield return null;
			}

			onLoaded(loader.GetPrefab(chestPrefab));
		}

		private void InitCommon(GameObject chestPrefab, string openChestSound, IList<Reward> rewardList, InventoryItemIndex itemIndex, bool isCanOpenFromStorage)
		{
			// Resets all per-chest state so the same dialog can show a new chest after a previous
			// one.
			DestroyAnimation();
			_isWaitForNextChest = false;
			_isAnimationComplete = false;
			_isCanOpenFromStorage = isCanOpenFromStorage;
			_itemIndex = itemIndex;

			_chestAnimation = OpenChestAnimation.Create(chestPrefab, openChestSound, rewardList);
			_chestAnimation.OnAnimationEnd += OnAnimationEnd;
			_chestAnimation.OnSlotAdded += OnSlotAdded;
			StopThrobberRoutine();
			_throbberHolder.SetActive(false);
			_darkBackground.SetActive(false);
			_openNextChestButton.gameObject.SetActive(false);
			_continueButton.gameObject.SetActive(false);
			_buyMoreButton.gameObject.SetActive(false);
		}

		private void OnAnimationEnd()
		{
			// The next-chest offer needs storage opening, a non-boss chest, at least one stored
			// chest and an item index.
			if(!_isBossChest && _isCanOpenFromStorage)
			{
				ItemStorage inventory = Game.Instance.Location.Storage;

				if (inventory.Chests.Any())
				{
					if(_itemIndex != null)
					{
						_openNextChestButton.gameObject.SetActive(true);
						_nextStoredChest = CalculateNewChest();

						if(_nextStoredChest != null)
						{
							_nextChestIcon.sprite = _nextStoredChest.GetSmallIcon();
							
							var currentChests = inventory.Chests.ToList();
							StoredChest existChest = currentChests.FirstOrDefault(x => x.Chest.Id == _chestId);
							// The title asks to open the next chest when no copy of the current
							// chest id remains in storage; otherwise it offers to open another
							// copy.
							bool isShow = existChest == null || existChest.Count == 0;
							_nextChestTitle.text = Localization.Get(isShow ? "LID.OpenChestDialog.OpenNext" : "LID.ChestInfo.Button.Open");
						}
					}
				}
			}
			else
			{
				_openNextChestButton.gameObject.SetActive(false);
				_nextStoredChest = null;
			}

			_continueButton.gameObject.SetActive(true);

			if (OnContinueButtonEnabled != null)
			{
				 OnContinueButtonEnabled();
			}
			
			_isAnimationComplete = true;
			// Buy More appears only for dialogs opened from the shop, and only when the shop good
			// allows it.
			_buyMoreButton.gameObject.SetActive(_chestGoodEntity != null && _chestGoodEntity.IsBuyMoreButtonEnabled());
		}

		public override bool IsModal()
		{
			return true;
		}

		public override bool IsHandleBackForbidden()
		{
			return false;
		}

		public void NextClick()
		{
			if(_nextChestIcon == null)
			{
				Log.Logger.Error("Next chest is null!");
				Hide(true);
				return;
			}

			// If CheckAndShowDialog returns false, the open is left to it, with OpenNext passed as
			// the continuation. Otherwise OpenNext runs at once.
			CheckerCase checkerCase = CheckerCaseFactory.CreateForOpenChest(_nextStoredChest.Chest);

			if(!ComplexChecker.CheckAndShowDialog(checkerCase, OpenNext))
			{
				return;
			}

			OpenNext();
		}

		/// <summary>
		/// Clears the Opened flag on the current chest's stack, then sends the open command with
		/// this dialog. The dialog then returns to the loading state: no animation, dark background
		/// and a restarted throbber.
		/// </summary>
		private void OpenNext()
		{
			List<StoredChest> currentChests = Game.Instance.Location.Storage.Chests.ToList();
			StoredChest existChest = currentChests.FirstOrDefault(x => x.Chest.Id == _chestId);
			
			if(existChest != null)
			{
				existChest.Opened = false;
			}
			
			OpenChestCommand.Send(_nextStoredChest.GetItemId(), this);

			_openNextChestButton.gameObject.SetActive(false);
			_continueButton.gameObject.SetActive(false);

			DestroyAnimation();
			_darkBackground.SetActive(true);
			RestartThrobberRoutine();
			_isWaitForNextChest = true;
		}

		public void ContinueClick()
		{
			Hide(true);
		}

		/// <summary>
		/// Prefers another copy of the current chest. Otherwise the list is sorted by rarity
		/// descending, then item id descending, and the last entry is returned. For example, with
		/// (rarity 3, id 10), (1, 7) and (1, 4), it returns (1, 4). Last() throws on an empty list,
		/// which OnAnimationEnd avoids by checking Any() first.
		/// </summary>
		private StoredChest CalculateNewChest()
		{
			ItemStorage inventory = Game.Instance.Location.Storage;

			List<StoredChest> chests = inventory.Chests.ToList();
			chests.Sort(CompareByRarityAndId);

			foreach(StoredChest chest in chests)
			{
				if(chest.Chest.Id == _chestId)
				{
					return chest;
				}
			}

			return chests.Last();
		}

		private void DestroyAnimation()
		{
			if(_chestAnimation != null)
			{
				_chestAnimation.Destroy();
				_chestAnimation = null;
			}
		}

		/// <summary>
		/// Clears event subscribers and stops coroutines so a pending load callback cannot run on a
		/// destroyed dialog.
		/// </summary>
		public void OnDestroy()
		{
			OnContinueButtonEnabled = null;
			OnSlotAdded = null;
			DestroyAnimation();
			StopAllCoroutines();
		}

		/// <summary>
		/// Back is ignored while the animation plays or while a next chest is awaited.
		/// </summary>
		public override void HandleBack()
		{
			if(_isAnimationComplete && !_isWaitForNextChest)
			{
				base.HandleBack();
			}
		}

		public override void Hide(bool immediate = false)
		{
			DestroyAnimation();

			// Boss dialogs have no stored chest to reset.
			if(!_isBossChest)
			{
				List<StoredChest> currentChests = Game.Instance.Location.Storage.Chests.ToList();
				StoredChest existChest = currentChests.FirstOrDefault(x => x.Chest.Id == _chestId);
				
				if(existChest != null)
				{
					existChest.Opened = false;
				}
			}

			base.Hide(immediate);
		}

		/// <summary>
		/// Higher rarity sorts first; within equal rarity, the higher item id sorts first. Every
		/// remaining case returns 1.
		/// </summary>
		private static int CompareByRarityAndId(StoredItem slot1, StoredItem slot2)
		{
			if (slot1.GetRarity() == slot2.GetRarity())
			{
				if (slot1.GetItemId() == slot2.GetItemId())
				{
					return 0;
				}
				if (slot1.GetItemId() > slot2.GetItemId())
				{
					return -1;
				}
			}
			else if (slot1.GetRarity() > slot2.GetRarity())
			{
				return -1;
			}
			return 1;
		}

		/// <summary>
		/// Requires SetShopGood to have been called, since _chestGoodEntity is used without a null
		/// check. A failed purchase calls Hide(false), and the loading-state steps below still run
		/// afterwards.
		/// </summary>
		public void OnBuyMoreClick()
		{
			bool isSuccessPurchase;

			if(_chestGoodEntity.GetAnimal() != null)
			{
				isSuccessPurchase = _chestGoodEntity.TryCompletePurchaseWithSimpleStrategy();
			}
			else
			{
				isSuccessPurchase = _chestGoodEntity.TryCompletePurchase();
			}

			if(!isSuccessPurchase)
			{
				Hide(false);
			}

			_openNextChestButton.gameObject.SetActive(false);
			_continueButton.gameObject.SetActive(false);
			_buyMoreButton.gameObject.SetActive(false);

			DestroyAnimation();
			_darkBackground.SetActive(true);
			RestartThrobberRoutine();
			_isWaitForNextChest = true;
		}

		/// <summary>
		/// Only stacks with more than one copy count; single chests are skipped.
		/// </summary>
		private void CreateStackedChestList()
		{
			ItemStorage inventory = Game.Instance.Location.Storage;
			List<StoredChest> currentChests = inventory.Chests.ToList();

			foreach(StoredChest chest in currentChests)
			{
				if(chest.Count > 1)
				{
					_stackedChests.Add(chest.Chest.Id);
				}
			}
		}

		public void SetShopGood(ChestGoodEntity chestGood)
		{
			_chestGoodEntity = chestGood;
			// Shows the value of the first price entry only.
			_buyPriceValue.text = StringUtils.FormatInt(chestGood.GetPrice().First().Value);
		}

		public bool FromShop()
		{
			return _chestGoodEntity != null;
		}

		public override bool ShouldHidePreviousGui()
		{
			return true;
		}

		public override DialogBackgroundType GetShadowBackgroundType()
		{
			return DialogBackgroundType.Transparent;
		}

		public override Vector3 CorrectTooltipPosition(Vector3 position)
		{
			// While an animation exists, world positions are projected through the animation's
			// camera; otherwise the base conversion is used.
			return _chestAnimation != null ? _chestAnimation.Camera.WorldToScreenPoint(position) : base.CorrectTooltipPosition(position);
		}

		public override bool ShouldHideBlurredBackgroundImmediately()
		{
			return true;
		}
	}
}
