/*
 * After a fixed 0.8 s delay, this squeezes the object's horizontal scale down to zero, invokes
 * OnSlotSwitched while the object is flat, and then widens it back to full size, so it looks like
 * a flip. StartSwitch chains the three stages inside one coroutine, and each scaling stage
 * advances once per frame.
 */
using System;
using System.Collections;
using UnityEngine;

public class RewardSlotSwitcher : MonoBehaviour
{
	private const float _switchSlotTimeout = 0.8f;
	private IEnumerator _switchSlotCoroutine;
	public Action OnSlotSwitched;

	/// <summary>
	/// Only x is non-zero, so each step changes the width alone. At 6 units per second, a full
	/// shrink from 1 to 0 takes about 0.17 s.
	/// </summary>
	readonly Vector3 switchSpeed = new Vector3(6, 0, 0);

	public void StartSwitch()
	{
		_switchSlotCoroutine = SwitchSlot();
		StartCoroutine(_switchSlotCoroutine);
	}

	protected void OnDestory()
	{
		if (_switchSlotCoroutine != null)
		{
			StopCoroutine(_switchSlotCoroutine);
			_switchSlotCoroutine = null;
		}
		OnSlotSwitched = null;
	}

	IEnumerator SwitchSlot()
	{
		yield return new WaitForSeconds(_switchSlotTimeout);

		yield return ScaleToZero();
		if (OnSlotSwitched != null)
		{
			OnSlotSwitched();
		}
		yield return ScaleToNormal();
	}

	private IEnumerator ScaleToZero()
	{
		while (transform.localScale.x > 0)
		{
			transform.localScale -= switchSpeed * Time.deltaTime;

			if (transform.localScale.x <= 0)
			{
				// This clamps any overshoot past zero, and it also forces y and z to 1.
				transform.localScale = new Vector3(0, 1, 1);
			}
			yield return new WaitForEndOfFrame();
		}
	}

	private IEnumerator ScaleToNormal()
	{
		while (transform.localScale.x < 1)
		{
			transform.localScale += switchSpeed * Time.deltaTime;

			if (transform.localScale.x >= 1)
			{
				transform.localScale = Vector3.one;
			}
			yield return new WaitForEndOfFrame();
		}
	}
}
