/*
 * Base component for a UI slot that shows rewards. SetBuilder attaches a builder and lets it fill
 * the slot at once; the slot's reward list then comes from that builder. A click goes through
 * OnClick: it is dropped when the visual options say so, and otherwise goes to CustomClickHandler
 * if one is set, else to the virtual HandleClick. The visual options also drive the background
 * decoration and a counter overlay, whose prefab is swapped whenever the counter type changes.
 */
using System;
using System.Collections.Generic;
using Sh.Quests;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.Components.Rewards;
using Sh.UI;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public abstract class BaseRewardSlot : MonoBehaviour
	{
		[SerializeField]
		private CanvasGroup _canvasGroup;

		[SerializeField]
		[Header("Other")]
		protected Image _background;

		private IRewardSlotBuilder _builder;

		private RewardSlotCounter _counter;

		protected SlotVisualOptions Options = SlotVisualOptions.Default;

		/// <summary>
		/// Predicate consulted by the delegate added in SetAdditionalClickHandler; null means the
		/// default handling always runs.
		/// </summary>
		private Func<BaseRewardSlot, bool> _isDefaultClickHandlerCallNeeded;

		protected bool _canBeShared = true;

		public CanvasGroup CanvasGroup => _canvasGroup;

		public event Action<BaseRewardSlot> CustomClickHandler;

		/// <summary>
		/// Assigning replaces every handler, so OnClick never reaches HandleClick while this one is
		/// set.
		/// </summary>
		public void SetUniqueClickHandler(Action<BaseRewardSlot> clickHandler)
		{
			CustomClickHandler = clickHandler;
		}

		public void SetAdditionalClickHandler(Action<BaseRewardSlot> clickHandler, Func<BaseRewardSlot, bool> isDefaultClickHandlerCallNeeded)
		{
			_isDefaultClickHandlerCallNeeded = isDefaultClickHandlerCallNeeded;
			CustomClickHandler = clickHandler;
			// This delegate is added after the custom handler, so it runs second. It calls
			// HandleClick only when a location exists and the predicate is absent or returns true.
			CustomClickHandler += delegate(BaseRewardSlot rewardSlot)
			{
				if (Game.LocationExists() && (_isDefaultClickHandlerCallNeeded == null || _isDefaultClickHandlerCallNeeded(this)))
				{
					rewardSlot.HandleClick();
				}
			};
		}

		public void SetBuilder(IRewardSlotBuilder builder)
		{
			_builder = builder;
			// Build runs immediately, and GetAllRewards and GetBuilder later read the same
			// builder, so the builder must not be null.
			_builder.Build(this);
		}

		public abstract void SetNameVisible(bool visible);

		public virtual void SetReceived(bool value)
		{
			// Without a background nothing changes, not even Options.
			if (_background == null)
			{
				return;
			}
			// A received reward gets the NonConvex back, and a pending one gets the Convex back.
			Options = Options.SetBackResource(value ? SlotBackResource.NonConvex : SlotBackResource.Convex);
			SlotBackgroundDecorator.Decorate(new SlotDecorateElements(_background, null, null), Options, RewardRarity);
		}

		public void InitQuestState(RewardCollectState state)
		{
			_canvasGroup.gameObject.SetActive(value: true);
			VisualizeQuestState(state);
			// Only Collected dims the slot to 0.7; other states leave alpha as it was.
			if (state == RewardCollectState.Collected)
			{
				_canvasGroup.alpha = 0.7f;
			}
		}

		protected void GenerateBackground(SlotColorType slotColorType, Rarity? rarity = null)
		{
			// The DEFAULT flag is set exactly when no rarity is supplied.
			Options = Options.OverrideBackgroundType(slotColorType).SetFlag(SlotFlags.DEFAULT, !rarity.HasValue);
			SlotBackgroundDecorator.Decorate(new SlotDecorateElements(_background, null, null), Options, rarity);
		}

		protected void GenerateBackground(RewardCollectState state, Rarity? rarity)
		{
			// Quest slots have one colour table, whatever the state.
			GenerateBackground(SlotColorType.Quest, rarity);
		}

		protected virtual void VisualizeQuestState(RewardCollectState state)
		{
		}

		public IList<Reward> GetAllRewards()
		{
			return _builder.GetAllRewards();
		}

		public IRewardSlotBuilder GetBuilder()
		{
			return _builder;
		}

		public virtual void SetSemiTransparent()
		{
			CanvasGroup canvasGroup = GetComponent<CanvasGroup>() ?? base.gameObject.AddComponent<CanvasGroup>();
			canvasGroup.alpha = 0.6f;
		}

		public void OnClick()
		{
			if (!Options.DoNotProcessClicks)
			{
				if (this.CustomClickHandler != null)
				{
					this.CustomClickHandler(this);
				}
				else
				{
					HandleClick();
				}
			}
		}

		protected virtual void HandleClick()
		{
		}

		protected void RefreshCounter(SlotCounterType counterType, int count, Func<int, string> formatString)
		{
			// A counter appears only for more than one item. For example, count 3 shows
			// formatString(3), while a count of 0 or 1 hides any counter.
			if (counterType != SlotCounterType.None && count > 1)
			{
				EnableCounter(counterType, formatString(count));
			}
			else
			{
				DisableCounter();
			}
		}

		protected virtual void EnableCounter(SlotCounterType counterType, string text)
		{
			// The options may override the requested type, including turning it into None, which
			// hides the counter.
			counterType = Options.GetOverriddenCounterType(counterType);
			if (counterType == SlotCounterType.None)
			{
				DisableCounter();
				return;
			}
			// A counter of a different type is destroyed and rebuilt from that type's prefab; one
			// of the same type is reused.
			if (_counter != null && _counter.GetCounterType() != counterType)
			{
				UnityEngine.Object.Destroy(_counter.gameObject);
				_counter = null;
			}
			if (_counter == null)
			{
				_counter = UnityEngine.Object.Instantiate(Main.Instance.SpriteStorages.RewardSlotCollection.GetCounterPrefab(counterType), base.transform);
				// Stretches the new counter over the whole slot.
				UIUtils.SetAnchorsToFullRect(_counter.GetComponent<RectTransform>());
			}
			_counter.Display(text);
		}

		protected void DisableCounter()
		{
			if (_counter != null)
			{
				// The counter is hidden, not destroyed, so EnableCounter can reuse it.
				_counter.Hide();
			}
		}

		public void SetOptions(SlotVisualOptions options)
		{
			Options = options;
			// Name visibility is applied again from the new options.
			SetNameVisible(Options.IsShowNameNeeded);
		}

		protected void ReplaceWithAnotherSlotAndDestroySelf(BaseRewardSlot anotherSlot)
		{
			// Copies parent, sibling index and local transform before destroying this slot, so the
			// new slot takes its exact place in the layout.
			anotherSlot.transform.SetParent(base.transform.parent);
			anotherSlot.transform.SetSiblingIndex(base.transform.GetSiblingIndex());
			anotherSlot.transform.localPosition = base.transform.localPosition;
			anotherSlot.transform.localRotation = base.transform.localRotation;
			anotherSlot.transform.localScale = base.transform.localScale;
			UnityEngine.Object.Destroy(base.gameObject);
		}

		/// <summary>
		/// Subclasses supply a rarity; SetReceived passes it to the background decorator.
		/// </summary>
		protected virtual Rarity? RewardRarity => null;

		public virtual void DisableButton()
		{
			Button component = GetComponent<Button>();
			if (component != null)
			{
				component.enabled = false;
			}
		}

		public virtual void OnShowFinished()
		{
		}

		public bool CanBeShared
		{
			get
			{
				return _canBeShared;
			}
			set
			{
				_canBeShared = value;
			}
		}
	}
}
