/*
 * Hosts one or two item info views built from a shared prefab. InitNormal must run first, because
 * it stores the controller and creates the normal view that InitReplace and InitCalbacks use.
 * InitReplace adds a left-side view for a second item and hands that item's id to the normal view,
 * which moves right and switches its action to Replace. The equip, unequip, replace and navigate
 * callbacks go to the normal view, while the replace view gets only navigation.
 */
using Sh.Heroes;
using Sh.Heroes.SkillTree;
using Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;
using Sh.UnityUI.Dialogs.Heroes.Slots;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Heroes {
	public class HeroConstellationItemInfoDialog : BaseDialog {
		[SerializeField] private HeroConstellationItemInfoView _infoViewPrefab;
		[SerializeField] private RectTransform                 _normalViewParent;
		[SerializeField] private RectTransform                 _replaceViewParent;

		private HeroConstellationItemInfoView _normalView;
		private HeroConstellationItemInfoView _replaceView;

		private IHeroDialogController    _controller;

		public void InitNormal(IHeroConstellationItem itemData, IHeroDialogController controller, bool showNavigation) {
			bool isInSlot = controller.GetHero().GetSlots().IsItemInSlot(itemData.GetId(), out HeroSlot _);
			_controller = controller;

			_normalView = Instantiate(_infoViewPrefab, _normalViewParent, false);

			// The relic card count is read only for a mutable controller and a relic item;
			// otherwise 0 is passed and the count is hidden.
			_normalView.Init(itemData, isInSlot,
			                 controller.IsMutable() && itemData.IsRelic(),
			                 controller.IsMutable() && itemData.IsRelic() ? _controller.GetMutablePart().GetRelicCardCount(itemData.GetId()) : 0,
			                 controller.IsMutable(), controller.IsFriendly(), showNavigation);
		}

		public void InitReplace(IHeroConstellationItem itemData, ClickDelegate onNavigate) {
			bool isInSlot = _controller.GetHero().GetSlots().IsItemInSlot(itemData.GetId(), out HeroSlot _);
			
			_replaceView = Instantiate(_infoViewPrefab, _replaceViewParent, false);
			// The replace view is built as non-mutable, friendly and with navigation shown, so its
			// action buttons stay hidden.
			_replaceView.Init(itemData, isInSlot, _controller.IsMutable() && itemData.IsRelic(),
			                  _controller.IsMutable() && itemData.IsRelic() ? _controller.GetMutablePart().GetRelicCardCount(itemData.GetId()) : 0,
			                  false, true, true);
			_replaceView.SetLeftReplacebleDialog();
			_replaceView.InitCalbacks(null, null, null, onNavigate);
			_normalView.SetRightReplacebleDialog(itemData.GetId());
		}

		public void InitCalbacks(ClickDelegate onStartEquipDelegate, ClickDelegate unEquipDelegate,
		                         ClickDelegate onReplace, ClickDelegate onNavigate) {
			_normalView.InitCalbacks(onStartEquipDelegate, unEquipDelegate, onReplace, onNavigate);
		}

		/// <summary>
		/// Every callback receives the id of the item whose view raised it.
		/// </summary>
		public delegate void ClickDelegate(int id);
	}
}
