/*
 * Shows the upgrade controls for one defence type in four states: locked, upgrading, fully
 * upgraded, or ready with an upgrade button. Init picks the state and subscribes to the type's
 * unlock and to upgrade start and completion on every type in the room; any of these re-runs Init
 * with the same arguments. GoToUpgrade and BackFromUpgrade switch to and from the pre-upgrade
 * panel and report the mode through the callback given to Init. The owner must call Update each
 * frame so the progress bar advances, and Clear undoes all subscriptions before the block is
 * retargeted or discarded.
 */
using System;
using System.Linq;
using Sh.Defence;
using Sh.Settings;
using static Sh.Settings.ProcessTimeCost.Types;
using Sh.UI;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Defence
{
	[Serializable]
	public class DefenceUIUpgradesBlock
	{
		/// <summary>
		/// Panel shown by GoToUpgrade with the cost, the duration, the instant-upgrade price and
		/// any reason the upgrade cannot start.
		/// </summary>
		[Serializable]
		public struct BeforeUpgradeBlock
		{
			public GameObject Root;
			public GameObject IncreaseAfterUpgrade;

			public GameObject WarningPanel;
			public Text WarningText;

			public Button StartUpgradeButton;
			public Text UpgradeTime;

			public Button InstantUpgradeButton;
			public Text InstantUpgradePrice;
			public Image InstantUpgradeDiamondImage;

			public Transform PricesParent;

			public PriceView PricePrefab;
		}

		/// <summary>
		/// Panel shown while the type is upgrading; Update refreshes it.
		/// </summary>
		[Serializable]
		public struct UnderUpgradeBlock
		{
			public GameObject Root;

			public ProgressBars.BaseProgressBar UpgradeProgressBar;
			public Text UpgradeProgressBarText;

			public Button ForceUpgradeButton;
			public Text ForceUpgradePrice;
		}

		[SerializeField] private Button _upgradeButton;
		[SerializeField] private Text _maxLevelReached;

		[SerializeField] private BeforeUpgradeBlock _beforeUpgrade;
		[SerializeField] private UnderUpgradeBlock _underUpgrade;

		private IDefenceTypeRecord _defenceType;
		private ArsenalRoom _room;
		/// <summary>
		/// Receives true on entering the pre-upgrade panel and false otherwise; it must be non-null
		/// because Init calls it immediately.
		/// </summary>
		private Action<bool> _setUpgradeStateCallback;

		public void Init(ArsenalRoom room, IDefenceTypeRecord defenceType, Action<bool> setUpgradeStateCallback)
		{
			// Clear runs first so that a repeated Init leaves no duplicate handlers; arguments
			// passed from OnSomethingChanged are evaluated before Clear nulls the fields.
			Clear();

			_setUpgradeStateCallback = setUpgradeStateCallback;
			_room = room;
			_defenceType = defenceType;
			_defenceType.OnUnlocked += OnSomethingChanged;
			// Subscribes to every type in the room, not only this one, so an upgrade starting or
			// finishing on any of them rebuilds this block.
			foreach (IDefenceTypeRecord item in _room.GetDefenceTypes())
			{
				item.UpgradeState.OnUpgradeStart += OnSomethingChanged;
				item.UpgradeState.OnUpgradeComplete += OnSomethingChanged;
			}

			bool isUnlocked = _defenceType.IsUnlocked().Available;
			//hide before upgrade block and upgrade status
			SetUpgradeState(false);

			// The state checks run in order and exactly one branch applies, so a locked type never
			// shows upgrade progress or the max-level text.
			if (!isUnlocked)
			{
				_beforeUpgrade.Root.SetActive(false);
				_maxLevelReached.gameObject.SetActive(false);
				_underUpgrade.Root.SetActive(false);
				_upgradeButton.gameObject.SetActive(false);
			}
			else if (_defenceType.UpgradeState.IsUpgrading())
			{
				_beforeUpgrade.Root.SetActive(false);
				_maxLevelReached.gameObject.SetActive(false);
				_underUpgrade.Root.SetActive(true);
				_upgradeButton.gameObject.SetActive(false);

				// Fills the bar right away rather than waiting for the next Update.
				RefreshUpgradeProgressBar();
			}
			else if (!_defenceType.HasUpgrade())
			{
				_beforeUpgrade.Root.SetActive(false);
				_maxLevelReached.gameObject.SetActive(true);
				_underUpgrade.Root.SetActive(false);
				_upgradeButton.gameObject.SetActive(false);

			}
			else
			{
				_beforeUpgrade.Root.SetActive(false);
				_maxLevelReached.gameObject.SetActive(false);
				_underUpgrade.Root.SetActive(false);
				_upgradeButton.gameObject.SetActive(true);
			}
		}

		private void SetUpgradeState(bool value)
		{
			_setUpgradeStateCallback(value);
		}

		public void Clear()
		{
			if (_defenceType != null)
			{
				_defenceType.OnUnlocked -= OnSomethingChanged;
				_defenceType = null;
			}

			// Unsubscribes from the types the room returns now, which match Init's subscriptions
			// only if the room still lists the same types.
			if (_room != null)
			{
				foreach (IDefenceTypeRecord item in _room.GetDefenceTypes())
				{
					item.UpgradeState.OnUpgradeStart -= OnSomethingChanged;
					item.UpgradeState.OnUpgradeComplete -= OnSomethingChanged;
				}
				_room = null;
			}
		}

		private void OnSomethingChanged()
		{
			Init(_room, _defenceType, _setUpgradeStateCallback);
		}

		/// <summary>
		/// The class is not a MonoBehaviour, so Unity never calls this method; the owner must
		/// forward its frame updates.
		/// </summary>
		public void Update()
		{
			if (_defenceType != null && _defenceType.UpgradeState.IsUpgrading())
			{
				RefreshUpgradeProgressBar();
			}
		}

		private void RefreshUpgradeProgressBar()
		{
			// The full time is floored at 1 so a zero-length upgrade never passes 0 as the bar's
			// full value; the label and the diamond price both come from the remaining seconds.
			_underUpgrade.UpgradeProgressBar.SetProgress(Math.Max(1, _defenceType.UpgradeState.GetFullUpgradeTime()), _defenceType.UpgradeState.GetCompletedUpgradeTime());
			_underUpgrade.UpgradeProgressBarText.text = DateUtils.FormatSeconds(_defenceType.UpgradeState.GetLeftUpdateTime(), DateUtils.Units.Full);
			_underUpgrade.ForceUpgradePrice.text = MoneyUtils.GetDiamondsToForce(_defenceType.UpgradeState.GetLeftUpdateTime(), ProcessType.UPGRADE_DEFENCE_OBJECT_PROCESS).ToString();
		}

		public void OnUpgradeClick()
		{
			// Only the type's own lock is checked here; anything else is left to the room's
			// TryStartUpgrade.
			DefenceRestrictionsHelper.CheckResult canUpgradeType = _defenceType.IsUpgradeUnlocked();
			if (!canUpgradeType.Available)
			{
				((GuiSystem.IScreenMessagesManager)Main.Instance.GuiManager).ShowMessage(canUpgradeType.LongDescription);
				return;
			}
			_room.TryStartUpgrade(_defenceType.Id);
		}

		public void OnForceUpgradeClick()
		{
			// Nothing is checked here; the room decides whether the force upgrade goes ahead.
			_room.TryForceUpgrade(_defenceType.Id);
		}

		public void GoToUpgrade()
		{
			_beforeUpgrade.Root.SetActive(true);
			_maxLevelReached.gameObject.SetActive(false);
			_underUpgrade.Root.SetActive(false);
			_upgradeButton.gameObject.SetActive(false);
			// Tells the owner to switch to upgrade display before the panel is filled.
			SetUpgradeState(true);

			DefenceRestrictionsHelper.CheckResult isUpgradeUnlocked = _defenceType.IsUpgradeUnlocked();

			string reason;
			// Start looks enabled only when the room allows a new upgrade and the type's upgrade
			// is unlocked.
			if (_room.CanStartDefenceUpgrade(out reason)
				&& isUpgradeUnlocked.Available)
			{
				_beforeUpgrade.StartUpgradeButton.GetComponent<Image>().material = Main.Instance.MaterialsCollection.DefaultUIMaterial;
				_beforeUpgrade.WarningPanel.SetActive(false);
				_beforeUpgrade.IncreaseAfterUpgrade.SetActive(true);
			}
			else
			{
				_beforeUpgrade.StartUpgradeButton.GetComponent<Image>().material = Main.Instance.MaterialsCollection.DesaturateMaterial;
				_beforeUpgrade.WarningPanel.SetActive(true);
				// When the type's upgrade is locked, its description wins; otherwise the room's
				// reason is shown. For example, a locked type in a busy room shows the lock text.
				_beforeUpgrade.WarningText.text = isUpgradeUnlocked.Available ? reason : isUpgradeUnlocked.LongDescription;
				_beforeUpgrade.IncreaseAfterUpgrade.SetActive(false);
			}

			// Instant upgrade is greyed by the same type lock plus the room's own instant check,
			// and both the button and its diamond icon change material.
			if (_room.CanInstantUpgradeDefence() && isUpgradeUnlocked.Available)
			{
				_beforeUpgrade.InstantUpgradeButton.GetComponent<Image>().material = Main.Instance.MaterialsCollection.DefaultUIMaterial;
				_beforeUpgrade.InstantUpgradeDiamondImage.material = Main.Instance.MaterialsCollection.DefaultUIMaterial;
			}
			else
			{
				_beforeUpgrade.InstantUpgradeButton.GetComponent<Image>().material = Main.Instance.MaterialsCollection.DesaturateMaterial;
				_beforeUpgrade.InstantUpgradeDiamondImage.material = Main.Instance.MaterialsCollection.DesaturateMaterial;
			}

			// Creates one price view per resource in the cost after clearing the old views, so
			// repeated calls do not stack them.
			UIUtils.DestroyChildren(_beforeUpgrade.PricesParent);
			ResourcesCollection cost = _defenceType.GetUpgradePrice();
			foreach (var item in cost)
			{
				PriceView priceView = UnityEngine.Object.Instantiate(_beforeUpgrade.PricePrefab);
				priceView.transform.SetParent(_beforeUpgrade.PricesParent, false);
				priceView.Init(item.Key, item.Value, true, true, false);
			}

			_beforeUpgrade.UpgradeTime.text = DateUtils.FormatSeconds(_defenceType.UpgradeState.GetFullUpgradeTime(), DateUtils.Units.Full);
			_beforeUpgrade.InstantUpgradePrice.text = _room.GetInstantUpgradePrice(_defenceType).ToString();
		}

		/// <summary>
		/// Always returns to the ready state with the upgrade button, without rechecking lock,
		/// progress or max level.
		/// </summary>
		public void BackFromUpgrade()
		{
			SetUpgradeState(false);
			_beforeUpgrade.Root.SetActive(false);
			_maxLevelReached.gameObject.SetActive(false);
			_underUpgrade.Root.SetActive(false);
			_upgradeButton.gameObject.SetActive(true);
		}
	}
}
