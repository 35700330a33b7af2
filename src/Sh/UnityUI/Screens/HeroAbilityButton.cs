/*
 * Drives a hero ability button with two independent state machines polled every frame. The logic
 * machine moves between charging, available and used-up states based on the ability's cooldown in
 * BattleCalculator, and decides whether the button is interactable and glowing. The visibility
 * machine fades the button group in just before a fight starts and out when the fight ends. Init
 * creates both starting states and runs one pass at once; OnButton fires OnAbility only when the
 * current logic state allows use.
 */
using System;
using BattleEmulation;
using Sh.UI;
using Sh.UI.Helpers;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens
{
	public class HeroAbilityButton : MonoBehaviour
	{
		[SerializeField] private Button _button;
		[SerializeField] private Image _iconImage;
		[SerializeField] private Image _timerImage;
		[SerializeField] private Image _glowImage;
		[SerializeField] private Image _buttonFrame;
		[SerializeField] private GameObject _throbber;
		[SerializeField] private CanvasGroup _canvasGroup;
		[SerializeField] private CanvasGroup _topCanvasGroup;
		private BattleAbilityData _abilityData;
		public Action<BattleAbilityData> OnAbility;
		private BaseLogicState _state;
		private BaseVisibilityState _visibilityState;

		// Public
		public void Init(BattleCalculator battleCalculator, BattleAbilityData abilityData, string iconId, Color frameColor)
		{
			_abilityData = abilityData;
			_buttonFrame.color = frameColor;
			var icon = new DynamicIconApplier(iconId);
			icon.Apply(_iconImage, new IconApplierOptions().SetCustomThrobber(_throbber));
			_state = new IsChargingState(battleCalculator, abilityData, _canvasGroup, _timerImage);
			_state.OnEnter();
			_visibilityState = new HiddenState(battleCalculator, _topCanvasGroup, false);
			_visibilityState.OnEnter();
			// Running one pass immediately makes the interactable and glow state correct before
			// the first frame.
			Update();
		}

		public void OnButton()
		{
			// A press does nothing when there is no subscriber, or while the ability is charging,
			// used up or outside the Fight state.
			if (OnAbility == null || !_state.CanUseAbility())
			{
				return;
			}
			OnAbility(_abilityData);
			// The states are re-evaluated right after the use instead of waiting for the next
			// frame's Update.
			Update();
		}

		// MonoBehaviour
		private void Update()
		{
			if (_state != null)
			{
				TryChangeState(ref _state, _state.Update());
			}

			if (_visibilityState != null)
			{
				TryChangeState(ref _visibilityState, _visibilityState.Update());
			}

			UpdateGlowAndInteractionState();
		}

		// Private
		private void TryChangeState<T>(ref T currentState, T newState) where T : class, IState
		{
			if (ReferenceEquals(newState, currentState))
			{
				return;
			}
			currentState.OnExit();
			newState.OnEnter();
			currentState = newState;
		}

		private void UpdateGlowAndInteractionState()
		{
			bool canUseAbility = _state.CanUseAbility();
			// Writes happen only when the value differs, so steady frames change nothing.
			if (_button.interactable != canUseAbility)
			{
				_button.interactable = canUseAbility;
			}

			// The glow follows interactability: shown when the button is usable, hidden otherwise.
			if (!_button.interactable && _glowImage.gameObject.activeSelf)
			{
				_glowImage.gameObject.SetActive(false);
			}
			else if (_button.interactable && !_glowImage.gameObject.activeSelf)
			{
				_glowImage.gameObject.SetActive(true);
			}
		}

		private interface IState
		{
			void OnEnter();
			void OnExit();
		}

		private abstract class BaseLogicState : IState
		{
			public abstract bool CanUseAbility();

			protected readonly BattleCalculator _battleCalculator;
			protected readonly BattleAbilityData _abilityData;
			protected readonly CanvasGroup _canvasGroup;
			protected readonly Image _timerImage;

			protected BaseLogicState(BattleCalculator battleCalculator, BattleAbilityData abilityData, CanvasGroup canvasGroup, Image timerImage)
			{
				_timerImage = timerImage;
				_canvasGroup = canvasGroup;
				_battleCalculator = battleCalculator;
				_abilityData = abilityData;
			}

			public virtual void OnEnter() {}
			public virtual void OnExit() {}

			public virtual BaseLogicState Update()
			{
				return this;
			}

			/// <summary>
			/// A zero vector from GetHeroAbilityCooldown means no cooldown; any other value counts
			/// as cooling down.
			/// </summary>
			protected bool IsAbilityOnCooldown(out Vector2d cooldown)
			{
				cooldown = _battleCalculator.GetHeroAbilityCooldown(_abilityData.ObjectAbilityId);
				return cooldown != Vector2d.zero;
			}
		}

		private class IsChargingState : BaseLogicState
		{
			public IsChargingState(BattleCalculator battleCalculator, BattleAbilityData abilityData, CanvasGroup canvasGroup, Image timerImage) :
				base(battleCalculator, abilityData, canvasGroup, timerImage)
			{
			}

			public override BaseLogicState Update()
			{
				Vector2d unused;
				if (!IsAbilityOnCooldown(out unused))
				{
					// A new state object is created here, and that differing reference is what
					// TryChangeState detects as a change.
					return new AvailableState(_battleCalculator, _abilityData, _canvasGroup, _timerImage);
				}
				RenderCooldown();
				return this;
			}

			public override void OnEnter()
			{
				_canvasGroup.alpha = 0.6f;
			}

			private void RenderCooldown()
			{
				Vector2d cooldown = _battleCalculator.GetHeroAbilityCooldown(_abilityData.ObjectAbilityId);
				// The cooldown vector is read as start time in x and duration in y.
				double cooldownStart = cooldown.x;
				double cooldownRange = cooldown.y;
				double cooldownEnd = cooldownStart + cooldownRange;
				// Fill is the remaining fraction of the cooldown: start 10, duration 4 and battle
				// time 11 give (14 - 11) / 4 = 0.75. Past the end the value turns negative, so it
				// is clamped to 0 below.
				_timerImage.fillAmount = (Single)((cooldownEnd - _battleCalculator.BattleTime) / cooldownRange);
				if (_timerImage.fillAmount < 0)
				{
					_timerImage.fillAmount = 0;
				}
			}

			public override bool CanUseAbility()
			{
				return false;
			}
		}

		private class AvailableState : BaseLogicState
		{
			public AvailableState(BattleCalculator battleCalculator, BattleAbilityData abilityData, CanvasGroup canvasGroup, Image timerImage) :
				base(battleCalculator, abilityData, canvasGroup, timerImage)
			{
			}

			public override BaseLogicState Update()
			{
				Vector2d unused;
				if (IsAbilityOnCooldown(out unused))
				{
					// A new cooldown with uses left returns the button to charging; with UseCount
					// at zero or below, the button becomes unavailable.
					if (_abilityData.UseCount > 0)
					{
						return new IsChargingState(_battleCalculator, _abilityData, _canvasGroup, _timerImage);
					}
					return new UnavailableState(_battleCalculator, _abilityData, _canvasGroup, _timerImage);
				}
				return this;
			}

			public override void OnEnter()
			{
				_timerImage.fillAmount = 0;
				_canvasGroup.alpha = 1f;
			}

			public override bool CanUseAbility()
			{
				// Even off cooldown, use is allowed only while the battle is in Fight.
				return _battleCalculator.State == BattleCalculator.BattleState.Fight;
			}
		}

		private class UnavailableState : BaseLogicState
		{
			public UnavailableState(BattleCalculator battleCalculator, BattleAbilityData abilityData, CanvasGroup canvasGroup, Image timerImage) :
				base(battleCalculator, abilityData, canvasGroup, timerImage)
			{
			}

			/// <summary>
			/// This state always returns itself, so once entered the logic machine stays here.
			/// </summary>
			public override BaseLogicState Update()
			{
				return this;
			}

			public override void OnEnter()
			{
				// A full timer fill with a dimmed group marks the ability as spent.
				_timerImage.fillAmount = 1;
				_canvasGroup.alpha = 0.6f;
			}

			public override bool CanUseAbility()
			{
				return false;
			}
		}

		private abstract class BaseVisibilityState : IState
		{
			protected readonly BattleCalculator _battleCalculator;
			protected readonly CanvasGroup _canvasGroup;

			protected BaseVisibilityState(BattleCalculator battleCalculator, CanvasGroup canvasGroup)
			{
				_battleCalculator = battleCalculator;
				_canvasGroup = canvasGroup;
			}

			public virtual void OnEnter() {}
			public virtual void OnExit() {}

			public virtual BaseVisibilityState Update()
			{
				return this;
			}
		}

		private class HiddenState : BaseVisibilityState
		{
			/// <summary>
			/// Animated hiding fades from full to zero over one second; non-animated hiding, which
			/// Init uses, starts at zero.
			/// </summary>
			private readonly bool _animated;
			private float _startTime;

			public HiddenState(BattleCalculator battleCalculator, CanvasGroup canvasGroup, bool animated) :
				base(battleCalculator, canvasGroup)
			{
				_animated = animated;
			}

			public override BaseVisibilityState Update()
			{
				if (_battleCalculator.State == BattleCalculator.BattleState.Prepare ||
					_battleCalculator.State == BattleCalculator.BattleState.ChangeZone)
				{
					// During Prepare or ChangeZone, fading in starts once the fight is one second
					// or less away: FightStartTime 30 and BattleTime 29.2 switch to
					// TransitionState.
					if (_battleCalculator.FightStartTime - _battleCalculator.BattleTime <= 1)
					{
						return new TransitionState(_battleCalculator, _canvasGroup);
					}
				}

				if (_animated)
				{
					UpdateView();
				}
				return this;
			}

			public override void OnEnter()
			{
				_startTime = Time.time;
				_canvasGroup.alpha = _animated ? 1 : 0;
			}

			public override void OnExit()
			{
				_canvasGroup.alpha = 0;
			}

			private void UpdateView()
			{
				// Alpha falls by one per second of real time since OnEnter: 0.4 s in gives 0.6,
				// and from one second on it stays at 0.
				_canvasGroup.alpha = Mathf.Clamp(1 - (Time.time - _startTime), 0, 1);
			}
		}

		private class TransitionState : BaseVisibilityState
		{
			private float _startTime;

			public TransitionState(BattleCalculator battleCalculator, CanvasGroup canvasGroup) :
				base(battleCalculator, canvasGroup)
			{
			}

			public override BaseVisibilityState Update()
			{
				// Fading in continues while the battle is still preparing; any other battle state
				// switches to fully visible.
				if (_battleCalculator.State == BattleCalculator.BattleState.Prepare ||
					_battleCalculator.State == BattleCalculator.BattleState.ChangeZone)
				{
					UpdateView();
					return this;
				}
				return new VisibleState(_battleCalculator, _canvasGroup);
			}

			public override void OnEnter()
			{
				_startTime = Time.time;
				_canvasGroup.alpha = 0f;
			}

			private void UpdateView()
			{
				// Alpha rises from 0 to 1 over the first second after OnEnter and then stays
				// clamped at 1.
				_canvasGroup.alpha = Mathf.Clamp(Time.time - _startTime, 0, 1);
			}
		}

		private class VisibleState : BaseVisibilityState
		{
			public VisibleState(BattleCalculator battleCalculator, CanvasGroup canvasGroup) :
				base(battleCalculator, canvasGroup)
			{
			}

			public override BaseVisibilityState Update()
			{
				// Leaving Fight starts the animated fade-out.
				if (_battleCalculator.State != BattleCalculator.BattleState.Fight)
				{
					return new HiddenState(_battleCalculator, _canvasGroup, animated: true);
				}
				return this;
			}

			public override void OnEnter()
			{
				_canvasGroup.alpha = 1;
			}
		}
	}
}
