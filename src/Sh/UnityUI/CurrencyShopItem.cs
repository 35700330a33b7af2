/*
 * Draws one pack slot in the currency shop: a background colored by rarity, the resource icon, and
 * either a priced green button or an orange advertisement button with a countdown. Init reads the
 * pack data once and fixes which mode the slot is in. OnClick reports the pack id to the callback
 * given in Init. GetCosts is shared with CurrencyShopDialog, so both pick the same per-throne cost
 * entry.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using static Sh.Settings.CurrencyShopFestivalContent.Types;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Button = UnityEngine.UI.Button;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI {
	public class CurrencyShopItem : MonoBehaviour {
		#region PrivateFields

		[SerializeField] private Image _iconHolder;
		[SerializeField] private Image _background;
		[SerializeField] private Image _backgroundFlash;
		[SerializeField] private Text _valueLabel;
		[SerializeField] private PriceView _priceView;
		[SerializeField] private GameObject _greenButton;
		[SerializeField] private GameObject _orangeButton;
		[SerializeField] private GameObject _playAdvertIcon;
		[SerializeField] private GameObject _timerPanel;
		[SerializeField] private Timer _timer;
		private Rarity _rarity;
		private int _id;
		private System.Action<int> _callback;
		/// <summary>
		/// Set once in Init; it decides which button shows and whether timer calls have any effect.
		/// </summary>
		private bool _isAdverttisement;

		#endregion
		#region Properties
		
		public int Id => _id;

		#endregion
		#region Methods
		
		public void Init(ResourcesPack packData, ResourceType resourceType, System.Action<int> callback) {
			_id = packData.Id;
			_rarity = packData.BackgroundRare;
			_callback = callback;
			_background.color = RarityColors.InventoryItem[_rarity];
			_backgroundFlash.color = RarityColors.SlotFlash[_rarity];
			_isAdverttisement = packData.HasIsAdvertisement && packData.IsAdvertisement;
			_greenButton.gameObject.SetActive(!_isAdverttisement);
			_orangeButton.gameObject.SetActive(_isAdverttisement);
			_iconHolder.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetQuantityResourceSprite(resourceType);
			// The price view and value label take the cost entry for the current throne grade,
			// using the first price value's type and amount. Advertisement packs leave the label
			// empty until SetAdvertisementValue runs.
			if (!_isAdverttisement) {
				List<CostAndRewardPerThrone> list = packData.CostAndRewardList.ToList();
				CostAndRewardPerThrone costPerThrone = GetCosts(list, Game.Instance.Location.Rooms.GetThroneRoomGrade());
				_priceView.InitWithoutHacks(costPerThrone.Price.ValuesList[0].Type, costPerThrone.Price.ValuesList[0].Value);
				_valueLabel.text = costPerThrone.Value.ToString();
			}
			else {
				_valueLabel.text = string.Empty;
			}
			
			this.SetWaitingAdvertTime(0);
		}

		/// <summary>
		/// Returns the first entry whose Throne equals throneLevel. If none matches, it logs an
		/// error and returns the list's first element. For example, entries for thrones 1, 2 and 3
		/// with level 5 return the throne 1 entry. An empty list makes the index throw.
		/// </summary>
		public static CostAndRewardPerThrone GetCosts(List<CostAndRewardPerThrone> costPerThrone, int throneLevel) {
			foreach (CostAndRewardPerThrone cost in costPerThrone) {
				if (cost.Throne == throneLevel) {
					return cost;
				}
			}
			Logger.Error("Can't find cost for throne room grade=" + throneLevel);
			return costPerThrone[0];
		}

		/// <summary>
		/// Toggles the Button components on both buttons, whichever one is visible.
		/// </summary>
		public void SetEnable(bool value) {
			_greenButton.GetComponent<Button>().enabled = value;
			_orangeButton.GetComponent<Button>().enabled = value;
		}

		/// <summary>
		/// Only desaturates both buttons; it does not change whether they respond to clicks.
		/// </summary>
		public void SetGray(bool value) {
			_greenButton.GetComponent<Desaturation>().SetDesaturate(value);
			_orangeButton.GetComponent<Desaturation>().SetDesaturate(value);
		}

		/// <summary>
		/// For advertisement packs, a positive time shows the timer panel counting down from it.
		/// Zero or less shows the play icon instead. Non-advertisement packs ignore the call.
		/// </summary>
		public void SetWaitingAdvertTime(int time) {
			if (_isAdverttisement) {
				_playAdvertIcon.SetActive(false);
				_timerPanel.SetActive(true);
				_timer.Init(time, null);
			}

			if (_isAdverttisement && time <= 0) {
				_playAdvertIcon.SetActive(true);
				_timerPanel.SetActive(false);
			}
		}

		public void SetAdvertisementValue(int value) {
			// Overwrites the label that Init left empty for advertisement packs.
			_valueLabel.text = value.ToString();
		}
		
		public void OnClick() {
			_callback.Invoke(_id);
		}

		#endregion
	}
}
