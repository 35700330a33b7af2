/*
 * Represents a dropped ability pickup in battle, collected either by a tap or automatically three
 * seconds after Start, whichever comes first. Collecting disables the animator, cancels the
 * timeout and attaches a CurveMove that flies the button over 1.5 seconds to the position
 * BattleScreen reports for the ability. When the move completes, BattleScreen adds the matching
 * ability button. Init must run before Start so that the timeout coroutine exists.
 */
using System;
using System.Collections;
using BattleEmulation;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens
{
	public class DropAbilityButton: MonoBehaviour
	{
		[SerializeField] private Image _iconImage;
		[SerializeField] private Animator _animator;
		private const            float _collectTimeout = 3f;

		private BattleAbilityData _abilityData;
		private BattleScreen      _battleScreen;
		public Action<BattleAbilityData> OnAbility;
		private IEnumerator _collectTimeoutProcess;

		private bool _collected;

		public void Init(BattleAbilityData abilityData, string iconId, BattleScreen battleScreen)
		{
			_abilityData = abilityData;
			_battleScreen = battleScreen;
			_iconImage.sprite = Main.Instance.ResourcesManager.Icons.Get(iconId);
			_collectTimeoutProcess = ProcessCollectTimeout();
		}

		private void Start()
		{
			if (!_collected)
			{
				StartCoroutine(_collectTimeoutProcess);
			}
		}

		public void OnButton()
		{
			Collect();
		}

		public void Collect()
		{
			if (_collected)
			{
				return;
			}
			// The flag makes Collect act only once, so a tap and the timeout cannot both launch a
			// move.
			_collected = true;

			_animator.enabled = false;

			StopCollectTimeout();
			var CurveMove = gameObject.AddComponent<CurveMove>();
			CurveMove.Init(transform.position, _battleScreen.GetTargetAbilityPos(_abilityData.ObjectAbilityId), 1.5f);
			CurveMove.OnMoveComplete += OnMoveComplete;
		}

		private void OnMoveComplete(CurveMove curveMove)
		{
			_battleScreen.AddAbilityButton(_abilityData, true, true);
		}

		private IEnumerator ProcessCollectTimeout()
		{
			yield return new WaitForSeconds(_collectTimeout);
			Collect();
		}

		private void StopCollectTimeout()
		{
			if (_collectTimeoutProcess != null)
			{
				StopCoroutine(_collectTimeoutProcess);
			}
			_collectTimeoutProcess = null;
		}
	}
}
