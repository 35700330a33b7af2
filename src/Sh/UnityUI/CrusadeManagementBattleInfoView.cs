/*
 * Drives the crusade battle strip: a row of point markers, one per enemy, plus a single enemy
 * panel for whichever battle is selected. Init builds the points keyed by battle number and
 * selects the crusade's current battle, after which PrevEnemy, NextEnemy and ReturnToCurrent move
 * the selection through UpdateBattleInfo. ShowWinAnimations plays a temporary copy of the panel
 * with a stamp overlay, flies its reward icons to a target, shrinks and expands the affected
 * points, and finally fades the real panel back in. Every coroutine goes through
 * StartCoroutineSafe so that StopCoroutines and OnEnable can stop or resume the whole set
 * together.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.Crusade;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class CrusadeManagementBattleInfoView : MonoBehaviour
	{
		[SerializeField]
		private CrusadeManagementEnemyView _enemyViewPrefab;

		[SerializeField]
		private RectTransform _pointsContainer;

		[SerializeField]
		private CrusadeManagementPointView _passedPointPrefab;

		[SerializeField]
		private CrusadeManagementPointView _availablePointPrefab;

		[SerializeField]
		private CrusadeManagementPointView _extraRewardsPointPrefab;

		[SerializeField]
		private CrusadeManagementPointView _passedTopPointPrefab;

		[SerializeField]
		private CrusadeManagementPointView _availableTopPointPrefab;

		[SerializeField]
		private Button _buttonLeft;

		[SerializeField]
		private Button _buttonRight;

		[SerializeField]
		private float _shrinkPointDelay;

		[SerializeField]
		private float _expandPointDelay;

		private CrusadeManagementEnemyView _enemyView;

		private CrusadeEntityManager _activeCrusade;

		private UnitsPool _unitsPool;

		private int _currentEnemyIndex;

		private BattleUnitsPool _battleUnitsPool;

		private GameObject _rewardFlightTarget;

		/// <summary>
		/// Coroutines started through StartCoroutineSafe; null until the first one starts and again
		/// after StopCoroutines.
		/// </summary>
		private List<IEnumerator> _startedCoroutines;

		private readonly Dictionary<int, BattleStateInfo> _battles = new Dictionary<int, BattleStateInfo>(); //  <num,enemy>

		public void ShowWinAnimations(GameObject rewardFlightTarget)
		{
			// Stopping the previous run first keeps two win animations from scaling the same chest
			// or destroying copies out of order.
			StopCoroutines();
			_startedCoroutines = new List<IEnumerator>();

			_rewardFlightTarget = rewardFlightTarget;

			// Navigation stays locked until WaitAndSwipeEnemy finishes fading the real panel back
			// in.
			_buttonLeft.interactable = false;
			_buttonRight.interactable = false;

			// Copy enemy view
			CrusadeManagementEnemyView copy = Instantiate(_enemyViewPrefab);
			copy.transform.SetParent(_enemyViewPrefab.transform.parent);
			copy.transform.localPosition = Vector3.zero;
			copy.transform.localScale = Vector3.one;
			copy.gameObject.SetActive(true);

			// If the current opponent is not beaten, its rewards are not the ones just won, so the
			// previous battle's opponent supplies them instead.
			CrusadeOpponentWrapper opponentForRewards =
				_battles[_currentEnemyIndex].Opponent.IsBeaten()
					? _battles[_currentEnemyIndex].Opponent
					: _battles[_currentEnemyIndex - 1].Opponent;
			copy.InitForAnimation(_activeCrusade, opponentForRewards);
			// The real panel is hidden while the copy animates, so the copy alone shows the won
			// rewards.
			_enemyView.gameObject.SetActive(false);
			StartCoroutineSafe(PlayRewardsAnimation(copy.GetRewardItems(), rewardFlightTarget));

			GameObject ap = Resources.Load<GameObject>("Prefabs/CrusaderBattle/Passed");
			GameObject anim = Instantiate(ap);
			anim.transform.SetParent(_enemyViewPrefab.transform.parent);
			anim.transform.localScale = Vector3.one;
			anim.transform.localPosition = Vector3.zero;

			StartCoroutineSafe(WaitAndSwipeEnemy(anim, copy));
			PlaySwitchPointAnimation();
		}

		/// <summary>
		/// Keeping each enumerator lets OnEnable resume it and StopCoroutines stop it; the list is
		/// created lazily because StopCoroutines leaves it null.
		/// </summary>
		private void StartCoroutineSafe(IEnumerator coroutine)
		{
			if (_startedCoroutines == null) _startedCoroutines = new List<IEnumerator>();
			_startedCoroutines.Add(coroutine);
			StartCoroutine(coroutine);
		}

		/// <summary>
		/// Deactivating the object halts its coroutines, and restarting the same enumerator objects
		/// continues each one from its last yield. Any that have already finished simply end at
		/// once.
		/// </summary>
		protected void OnEnable()
		{
			if (_startedCoroutines == null)
			{
				return;
			}
			foreach (IEnumerator coroutine in _startedCoroutines)
			{
				StartCoroutine(coroutine);
			}
		}

		private void StopCoroutines()
		{
			if (_startedCoroutines == null)
			{
				return;
			}
			foreach (IEnumerator coroutine in _startedCoroutines)
			{
				StopCoroutine(coroutine);
			}
			_startedCoroutines = null;
		}

		private IEnumerator PlayRewardsAnimation(IEnumerable<GameObject> items, GameObject rewardFlightTarget)
		{
			// Waiting until the end of the frame lets the copy's layout settle before the items
			// are reparented. The list is a snapshot from GetRewardItems, so moving items during
			// the loop is allowed.
			yield return new WaitForEndOfFrame();

			float delay = 0.1f;
			foreach (GameObject item in items)
			{
				// Reparenting onto this view keeps each item alive when the copy is destroyed
				// after 1.6 seconds.
				item.transform.SetParent(transform);
				StartCoroutineSafe( PlaySingleRewardAnimation(item, rewardFlightTarget, delay));
				// The staggered start gives delays of 0.1, 0.2, 0.3 seconds and so on, so the
				// icons leave one after another.
				delay += 0.1f;
			}
		}

		private IEnumerator PlaySingleRewardAnimation(GameObject item, GameObject target, float delay)
		{
			yield return new WaitForSeconds(delay);

			CurveMove curveMove = item.AddComponent<CurveMove>();
			curveMove.Init(item.transform.position, target.gameObject.transform.position, 1.2f);
			curveMove.OnMoveComplete += OnRewardMoveEnd;
		}

		private void OnRewardMoveEnd(CurveMove curwa)
		{
			// Each reward that arrives restarts the bounce on the target.
			StartCoroutineSafe(BubbleAnimationChest(_rewardFlightTarget));
		}

		/// <summary>
		/// Bounces the target from a reset scale of 1. Starting at 1.0, the first loop steps to 0.9
		/// and stops at once, the second grows through 0.96, 1.02 and 1.08 to 1.14, and the third
		/// comes back through 1.06 to 0.98.
		/// </summary>
		private IEnumerator BubbleAnimationChest(GameObject target)
		{
			target.transform.localScale = Vector3.one;
			while (true)
			{
				float scale = target.transform.localScale.x;
				scale -= 0.1f;
				target.transform.localScale = new Vector3(scale, scale, scale);
				if (scale < 0.95f)
				{
					break;
				}
				yield return new WaitForSeconds(0.03f);
			}
			while (true)
			{
				float scale = target.transform.localScale.x;
				scale += 0.06f;
				target.transform.localScale = new Vector3(scale, scale, scale);
				if (scale >= 1.12f)
				{
					break;
				}
				yield return new WaitForSeconds(0.03f);
			}
			while (true)
			{
				float scale = target.transform.localScale.x;
				scale -= 0.08f;
				target.transform.localScale = new Vector3(scale, scale, scale);
				if (scale <= 1f)
				{
					break;
				}
				yield return new WaitForSeconds(0.03f);
			}
			yield return null;
		}

		private IEnumerator WaitAndSwipeEnemy(GameObject anim, CrusadeManagementEnemyView copy)
		{
			yield return new WaitForSeconds(1);

			copy.EnablePassedCheckmark();

			// The overlay has a child named "passed" that is hidden once the checkmark on the copy
			// takes over.
			anim.transform.Find("passed").gameObject.SetActive(false);

			copy.GetComponent<Animator>().enabled = true;

			yield return new WaitForSeconds(0.6f);

			Destroy(anim);
			Destroy(copy.gameObject);

			// A temporary CanvasGroup fades the real panel from alpha 0 to 1 over half a second
			// and is then removed.
			CanvasGroup cg = _enemyView.gameObject.AddComponent<CanvasGroup>();
			cg.alpha = 0;
			_enemyView.gameObject.SetActive(true);
			float time = Time.time;
			float dt;
			const float duration = .5f;
			while ((dt = Time.time - time) < duration)
			{
				cg.alpha = Mathf.Lerp(0, 1, dt / duration);
				yield return null;
			}
			Destroy(cg);

			_buttonLeft.interactable = true;
			_buttonRight.interactable = true;
		}

		private void OnDestroy()
		{
			StopAllCoroutines();
		}

		private void PlaySwitchPointAnimation()
		{
			// After the last wave is beaten there is no next point to expand, so the points are
			// left as they are.
			if (_activeCrusade.IsLastWave() && _battles[_currentEnemyIndex].Opponent.IsBeaten())
			{
				return;
			}

			if (_battles.ContainsKey(_currentEnemyIndex - 1))
			{
				_battles[_currentEnemyIndex - 1].Point.PlayShrinkAnimation(_shrinkPointDelay);
			}

			_battles[_currentEnemyIndex].Point.PlayExpandAnimation(_expandPointDelay);
		}

		public void Init(CrusadeEntityManager activeCrusade, UnitsPool unitsPool, BattleUnitsPool battleUnitsPool)
		{
			_unitsPool = unitsPool;
			_battleUnitsPool = battleUnitsPool;

			_activeCrusade = activeCrusade;

			foreach (var enemy in _activeCrusade.Enemies)
			{
				// A point counts as passed when the crusade is past its battle number, or is on it
				// and the enemy is beaten. Passed points pick the top or plain prefab. Available
				// points pick top, then special-reward, then plain.
				CrusadeManagementPointView point = _activeCrusade.BattleNum > enemy.BattleNum || (_activeCrusade.BattleNum == enemy.BattleNum && enemy.IsBeaten())
					? (enemy.IsTopReward ? Instantiate(_passedTopPointPrefab) : Instantiate(_passedPointPrefab))
					: (enemy.IsTopReward ? Instantiate(_availableTopPointPrefab) : (enemy.IsSpecialReward ? Instantiate(_extraRewardsPointPrefab) : Instantiate(_availablePointPrefab)));

				point.gameObject.SetActive(true);
				point.transform.SetParent(_pointsContainer);
				point.transform.localScale = Vector3.one;
				point.SetSelected(enemy.BattleNum == _activeCrusade.BattleNum);
				// Keys are battle numbers; a later enemy with the same number replaces the earlier
				// entry.
				_battles[enemy.BattleNum] = new BattleStateInfo(enemy, point);
			}

			UpdateBattleInfo(_activeCrusade.BattleNum);
		}

		/// <summary>
		/// Navigation moves by exactly one battle number, so it stops at any gap in the keys.
		/// </summary>
		public void PrevEnemy()
		{
			int index = _currentEnemyIndex - 1;
			if (!_battles.ContainsKey(index))
			{
				return;
			}
			UpdateBattleInfo(index);
		}

		public void NextEnemy()
		{
			int index = _currentEnemyIndex + 1;
			if (!_battles.ContainsKey(index))
			{
				return;
			}
			UpdateBattleInfo(index);
		}

		public void ReturnToCurrent()
		{
			if (_currentEnemyIndex == _activeCrusade.BattleNum)
			{
				return;
			}
			UpdateBattleInfo(_activeCrusade.BattleNum);
		}

		private void UpdateBattleInfo(int index)
		{
			if (!_battles.ContainsKey(index))
			{
				return;
			}

			// _currentEnemyIndex starts at 0, so the first call has no previous selection to
			// clear.
			if (_currentEnemyIndex > 0)
			{
				_battles[_currentEnemyIndex].Point.SetSelected(false);
			}

			_currentEnemyIndex = index;
			_battles[_currentEnemyIndex].Point.SetSelected(true);

			CrusadeOpponentWrapper enemy = _battles[_currentEnemyIndex].Opponent;

			// The panel is created once, from the template that sits beside it, and reused for
			// every later selection.
			if (_enemyView == null)
			{
				_enemyView = Instantiate(_enemyViewPrefab, _enemyViewPrefab.transform.parent, true);
				_enemyView.transform.localPosition = Vector3.zero;
				_enemyView.transform.localScale = Vector3.one;
				_enemyView.gameObject.SetActive(true);
			}
			_enemyView.Init(_activeCrusade, _currentEnemyIndex, enemy, _unitsPool, _battleUnitsPool);

			_buttonRight.gameObject.SetActive(true);
			_buttonLeft.gameObject.SetActive(true);

			// The arrows hide at the lowest and highest battle numbers, so there is nothing to
			// press at either end.
			if (_currentEnemyIndex == _battles.Keys.Min())
			{
				_buttonLeft.gameObject.SetActive(false);
			}
			if (_currentEnemyIndex == _battles.Keys.Max())
			{
				_buttonRight.gameObject.SetActive(false);
			}
		}

		private class BattleStateInfo
		{
			public BattleStateInfo(CrusadeOpponentWrapper enemy, CrusadeManagementPointView point)
			{
				Opponent = enemy;
				Point = point;
			}

			public CrusadeOpponentWrapper Opponent { get; private set; }
			public CrusadeManagementPointView Point { get; private set; }
		}
	}
}
