using System;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// Warns before attacking a clanmate: attack anyway, or (when PvP rules allow it) pay to change
	/// the opponent.
	/// </summary>
	public class AttackWarningDialog : BaseDialog
	{
		[SerializeField] private Button _attackButton;
		[SerializeField] private Button _changeOpponentButton;
		[SerializeField] private PriceView _changeOpponentPrice;

		public event Action OnAttack;
		public event Action OnChangeOpponent;

		/// <summary>
		/// Attack only: no change of opponent is offered.
		/// </summary>
		public void Init()
		{
			if (_changeOpponentButton != null)
				_changeOpponentButton.gameObject.SetActive(false);
		}

		/// <summary>
		/// Attack, or change the opponent for this price.
		/// </summary>
		public void Init(ResourceType priceType, int priceValue)
		{
			if (_changeOpponentButton != null)
				_changeOpponentButton.gameObject.SetActive(true);
			if (_changeOpponentPrice != null)
				_changeOpponentPrice.Init(priceType, priceValue);
		}

		public void OnClickAttack()
		{
			Hide();
			OnAttack?.Invoke();
		}

		public void OnClickChangeOpponent()
		{
			Hide();
			OnChangeOpponent?.Invoke();
		}
	}
}
