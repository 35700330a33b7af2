/*
 * Shows one quest as a row. Init stores the quest info, the click callback and the reward state.
 * It also sets the description and a background width of 200 when the reward is collected or 660
 * otherwise, and can spawn a glow effect. PlayNextQuestTaskAnimation is a coroutine that first
 * shrinks the row. It then re-expands it with a "new quest" label and two glow pulses, or fades
 * and collapses it when the quest is not a chapter quest or is last in its list. The animation
 * loops stop as soon as their components compare equal to null, so destroying the row
 * mid-animation ends them quietly.
 */
using System;
using System.Collections;
using Sh.Quests;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Sh.UnityUI
{
public class QuestTask : MonoBehaviour
{
	[Header("Colors")]
	[SerializeField]
	private Color _colorActive;

	[SerializeField]
	private Color _colorInactive;

	[SerializeField]
	private Color _colorHatchActive;

	[SerializeField]
	private Color _colorHatchInactive;

	[Header("Background parts")]
	[SerializeField]
	private Image _leftAndCenterImage;

	[SerializeField]
	private Image _rightNotReadyImage;

	[SerializeField]
	private Image _rightReadyImage;

	[Header("Other")]
	[SerializeField]
	private RectTransform _background;

	[SerializeField]
	private Image _iconTaskComplete;

	[SerializeField]
	private Text _descriptionLabel;

	[SerializeField]
	private Image _hatch;

	[SerializeField]
	private Image _questIconBack;

	[SerializeField]
	private Image _questIcon;

	[SerializeField]
	private Color _glowColor;

	[SerializeField]
	private SpriteStorage _spriteStorage;

	[SerializeField]
	private GameObject _glowEffectPrefab;

	private RewardCollectState _rewardCollectState;

	private Action<IQuestInfo> _onClickAction;

	private const float AnimationSpeed = 1500f;

	private GameObject _glowEffect;

	public IQuestInfo QuestInfo { get; private set; }

	public void Init(IQuestInfo questInfo, Action<IQuestInfo> onClickAction, RewardCollectState state)
	{
		QuestInfo = questInfo;
		base.gameObject.name = $"QuestTask{QuestInfo.GetQuest().Id}";
		_onClickAction = onClickAction;
		_descriptionLabel.text = Localization.Get(QuestInfo.GetQuest().Task.Description);
		// These widths match the limits used by SetShort and SetLong.
		uint width = (uint)(state == RewardCollectState.Collected ? 200 : 660);
		SetPrizeClaimState(state);
		_background.sizeDelta = new Vector2(width, _background.sizeDelta.y);
		_rightReadyImage.enabled = state == RewardCollectState.Collected;
		_rightNotReadyImage.enabled = state != RewardCollectState.Collected;
		// A glow instance is created only when the quest both carries the flag and has it set to
		// true.
		if (QuestInfo.GetQuest().HasShowGlowEffect && QuestInfo.GetQuest().ShowGlowEffect)
		{
			_glowEffect = Object.Instantiate<GameObject>(_glowEffectPrefab);
			_glowEffect.transform.SetParent(base.transform);
		}
	}

	public IEnumerator PlayNextQuestTaskAnimation()
	{
		yield return SetShort();
		// The last quest in its owner list takes the fade branch; for example, with Count 3, index
		// 2 fades while index 1 is re-expanded.
		if (QuestInfo is ChapterQuestInfo && QuestInfo.GetIndexInOwnerQuestList() != QuestInfo.GetOwnerQuestList().Count - 1)
		{
			yield return new WaitForSeconds(0.2f);
			SetPrizeClaimState(RewardCollectState.InProgress);
			yield return SetLong();
			// The label may be destroyed during the width animation, in which case the rest of the
			// sequence is skipped.
			if (!(_descriptionLabel != null))
			{
				yield break;
			}
			_descriptionLabel.text = Localization.Get("LID.Quest.New");
			yield return GlowAnimation();
			yield return GlowAnimation();
			yield break;
		}
		SetPrizeClaimState(RewardCollectState.InProgress);
		yield return FadeAnimation();
	}

	private IEnumerator SetLong()
	{
		while (_background != null && _background.sizeDelta.x < 660f)
		{
			// At 1500 units per second, growing from 200 to 660 takes about 0.31 s, and Min clamps
			// the final frame to exactly 660.
			float width = Mathf.Min(660f, _background.sizeDelta.x + Time.deltaTime * 1500f);
			_background.sizeDelta = new Vector2(width, _background.sizeDelta.y);
			yield return null;
		}
		if (_descriptionLabel != null)
		{
			_descriptionLabel.gameObject.SetActive(true);
		}
	}

	private IEnumerator SetShort()
	{
		if (!(_descriptionLabel == null))
		{
			_descriptionLabel.gameObject.SetActive(false);
			// The ready image is switched on before shrinking so the short form shows it while the
			// width drops towards 200.
			_rightReadyImage.enabled = true;
			while (_background != null && _background.sizeDelta.x > 200f)
			{
				float width = Mathf.Max(200f, _background.sizeDelta.x - Time.deltaTime * 1500f);
				_background.sizeDelta = new Vector2(width, _background.sizeDelta.y);
				yield return null;
			}
		}
	}

	/// <summary>
	/// Each pulse waits 0.075 s, fades the label towards _glowColor over 0.15 s, holds for 0.15 s,
	/// fades back over 0.15 s and waits 0.075 s, so it lasts about 0.6 s.
	/// </summary>
	private IEnumerator GlowAnimation()
	{
		Color color = _descriptionLabel.color;
		Color glowColor = _glowColor;
		yield return new WaitForSeconds(0.075f);
		float currentDuration = 0.15f;
		while (_descriptionLabel != null && currentDuration >= 0f)
		{
			float t = 1f - currentDuration / 0.15f;
			_descriptionLabel.color = Color.Lerp(color, glowColor, t);
			currentDuration -= Time.deltaTime;
			yield return null;
		}
		yield return new WaitForSeconds(0.15f);
		currentDuration = 0.15f;
		while (_descriptionLabel != null && currentDuration >= 0f)
		{
			// t falls from 1 to near 0 here; the loop stops once the time goes negative, so the
			// label ends close to its starting colour rather than exactly at it.
			float t = currentDuration / 0.15f;
			_descriptionLabel.color = Color.Lerp(color, glowColor, t);
			currentDuration -= Time.deltaTime;
			yield return null;
		}
		yield return new WaitForSeconds(0.075f);
	}

	private IEnumerator FadeAnimation()
	{
		if (_background == null)
		{
			yield break;
		}
		CanvasGroup canvasGroup = GetComponent<CanvasGroup>();
		float currentDuration = 0.25f;
		while (canvasGroup != null && _background != null && currentDuration >= 0f)
		{
			float t = 1f - currentDuration / 0.25f;
			// Each frame lerps from the current width rather than a fixed start, so the shrink
			// speeds up. Alpha is sqrt(1-t), which falls slowly at first: at t 0.75 the alpha is
			// still 0.5.
			_background.sizeDelta = new Vector2(Mathf.Lerp(_background.sizeDelta.x, 0f, t), _background.sizeDelta.y);
			canvasGroup.alpha = Mathf.Sqrt(1f - t);
			currentDuration -= Time.deltaTime;
			yield return null;
		}
		yield return new WaitForSeconds(0.25f);
		if (!(_background == null))
		{
			RectTransform rect = GetComponent<RectTransform>();
			LayoutElement layoutElement = GetComponent<LayoutElement>();
			currentDuration = 0.25f;
			// The second phase collapses the height and mirrors it into preferredHeight so the
			// surrounding layout closes the gap.
			while (rect != null && layoutElement != null && currentDuration >= 0f)
			{
				float t = 1f - currentDuration / 0.25f;
				rect.sizeDelta = new Vector2(rect.sizeDelta.x, Mathf.Lerp(rect.sizeDelta.y, 0f, t));
				layoutElement.preferredHeight = rect.sizeDelta.y;
				currentDuration -= Time.deltaTime;
				yield return null;
			}
		}
	}

	/// <summary>
	/// Does nothing once the completion icon is gone. The completion icon and hatch show for every
	/// state except InProgress, and the description then moves 38 units right. The quest icon shows
	/// only when the quest has one and the state is not Available.
	/// </summary>
	public void SetPrizeClaimState(RewardCollectState state)
	{
		if (!(_iconTaskComplete == null))
		{
			_rewardCollectState = state;
			_iconTaskComplete.gameObject.SetActive(_rewardCollectState != RewardCollectState.InProgress);
			_questIconBack.gameObject.SetActive(false);
			if (!string.IsNullOrEmpty(QuestInfo.GetQuest().Icon) && _rewardCollectState != RewardCollectState.Available)
			{
				_questIconBack.gameObject.SetActive(true);
				_questIcon.sprite = _spriteStorage.GetSprite(QuestInfo.GetQuest().Icon);
			}
			RectTransform descriptionRect = _descriptionLabel.transform as RectTransform;
			float offsetX = (_rewardCollectState != RewardCollectState.InProgress) ? 38f : 0f;
			_hatch.gameObject.SetActive(_rewardCollectState != RewardCollectState.InProgress);
			descriptionRect.anchoredPosition = new Vector3(offsetX, -6f);
		}
	}

	/// <summary>
	/// Background parts use the row colours, while the hatch and the icon back use the hatch
	/// colours; nothing changes once the background is destroyed.
	/// </summary>
	public void SetChecked(bool check)
	{
		if (!(_background == null))
		{
			_leftAndCenterImage.color = ((!check) ? _colorInactive : _colorActive);
			_rightNotReadyImage.color = ((!check) ? _colorInactive : _colorActive);
			_rightReadyImage.color = ((!check) ? _colorInactive : _colorActive);
			_hatch.color = ((!check) ? _colorHatchInactive : _colorHatchActive);
			_questIconBack.color = ((!check) ? _colorHatchInactive : _colorHatchActive);
		}
	}

	public void OnClick()
	{
		// A row initialised without a callback ignores clicks.
		if (_onClickAction != null)
		{
			_onClickAction(QuestInfo);
		}
	}
}
}
