/*
 * Shows one battle ability as a button. A fill image counts down the cooldown, a glow marks
 * readiness, and the button turns grey once no uses remain. Init stores the calculator and ability
 * data and sets the icon. Update polls the calculator every frame, and a press fires OnAbility
 * only when the ability is off cooldown and has uses left.
 */
using System;
using BattleEmulation;
using Sh;
using Sh.Settings;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

public class AbilityButton : MonoBehaviour
{
	[SerializeField]
	private Button _button;
	
	[SerializeField]
	private Image _iconImage;
	[SerializeField]
	private Image _timerImage;
	[SerializeField]
	private Image _glowImage;

	private BattleCalculator _battleCalculator;
	private BattleAbilityData _abilityData;
	private Spell _spellData;

	public Action<BattleAbilityData> OnAbility;

	public void Init(BattleCalculator battleCalculator, BattleAbilityData abilityData, Spell spellData)
	{
		_abilityData = abilityData;
		_battleCalculator = battleCalculator;
		_spellData = spellData;

		if (_spellData.HasIcon)
		{
			_iconImage.sprite = Main.Instance.ResourcesManager.Icons.Get(_spellData.Icon);
		}
		CheckState();
	}

	public void OnButton()
	{
		// The press is ignored when nothing is subscribed to OnAbility or when the ability is
		// cooling down or used up.
		if (OnAbility != null && CanUseAbility())
		{
			OnAbility(_abilityData);
			CheckState();
		}
	}

	private void Update()
	{
		UpdateView();
	}

	private void CheckState()
	{
		_button.interactable = _abilityData.UseCount > 0;
		if (!_button.interactable)
		{
			_glowImage.gameObject.SetActive(false);
			UIUtils.SetImageMaterials(Main.Instance.MaterialsCollection.DesaturateMaterial, gameObject);	
		}
	}

	private void UpdateView()
	{
		if (_abilityData.UseCount > 0)
		{
			if (AbilityOnCooldown())
			{
				var timer = _battleCalculator.GetPlayerAbilityCooldown(_abilityData.ObjectAbilityId);
				var start = timer.x;
				var end = timer.y;
				var duration = end - start;
				// The fill is the remaining fraction: start 10, end 20 and battle time 15 give (20
				// - 15) / 10 = 0.5.
				_timerImage.fillAmount = (float)((end- _battleCalculator.BattleTime) / duration);

				if (_glowImage.gameObject.activeSelf)
					_glowImage.gameObject.SetActive(false);
			}
			else
			{
				if (_timerImage.fillAmount > float.Epsilon)
					_timerImage.fillAmount = 0;

				if (!_glowImage.gameObject.activeSelf)
					_glowImage.gameObject.SetActive(true);
			}
		}
		else
		{
			// CheckState runs once after uses reach zero; after that the button stays
			// non-interactable and this branch is skipped.
			if (_button.interactable)
			{
				CheckState();
			}
		}
	}

	private bool CanUseAbility()
	{
		return !AbilityOnCooldown() && _abilityData.UseCount > 0;
	}

	private bool AbilityOnCooldown()
	{
		// A zero vector from the calculator means no cooldown is running.
		return _battleCalculator.GetPlayerAbilityCooldown(_abilityData.ObjectAbilityId) != Vector2d.zero;
	}
}
