/*
 * Shows a wave marker as one of three child objects: active, passed or boss. It starts as active
 * in Awake. Each state setter goes through SetVisible, which also records the shown child.
 * SetSelected then scales that child to 1.9 or back to 1, and on selection it calls the stored
 * select handler.
 */
using System;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	public class CoopBattlePointWavePoint : MonoBehaviour
	{
		[SerializeField]
		private GameObject _activePoint;
		[SerializeField]
		private GameObject _passedPoint;
		[SerializeField]
		private GameObject _bossPoint;

		private GameObject _current;
		private Action _onSelectedAction;

		protected void Awake()
		{
			SetVisible(_activePoint);
			_current = _activePoint;
		}

		public void SetSelectHandler(Action selectHandler)
		{
			_onSelectedAction = selectHandler;
		}

		private void SetVisible(GameObject visible)
		{
			// ReferenceEquals compares object identity, so passing an object that is not one of
			// the three children hides all three.
			_activePoint.SetActive(ReferenceEquals(_activePoint, visible));
			_passedPoint.SetActive(ReferenceEquals(_passedPoint, visible));
			_bossPoint.SetActive(ReferenceEquals(_bossPoint, visible));
			_current = visible;
		}

		public void SetActiveState()
		{
			SetVisible(_activePoint);
		}

		public void SetPassedState()
		{
			SetVisible(_passedPoint);
		}

		public void SetBossState()
		{
			SetVisible(_bossPoint);
		}

		public void SetSelected(bool selected)
		{
			_current.transform.localScale = selected ? new Vector3(1.9f, 1.9f, 1.9f) : Vector3.one;

			if (selected && _onSelectedAction != null)
			{
				_onSelectedAction();
			}
		}
	}
}
