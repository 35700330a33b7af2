/*
 * Participant panel for a selected point: it shows the participant's info, a title, the ready
 * state and button, and the list of modifiers with the chosen one marked. SetModifiers reuses its
 * views while the count stays the same and gives each one its selection state and the click
 * handler.
 */
using System;
using System.Collections.Generic;
using Sh.Coop.BattleMap;
using Sh.Coop.BattleMap.Points;
using Sh.ResourceLoading.Icons;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	public class CoopChooseModifierPointSelectedParticipant : MonoBehaviour, ICoopChooseModifierPointSelectedPointParticipant, ICoopPointSelectedPointParticipantView
	{
		[SerializeField] private CoopReadyStateView _readyStateView;
		[SerializeField] private CoopChangeReadyStateButton _readyButton;
		[SerializeField] private CoopParticipantInfoView _participantInfoPrefab;
		[SerializeField] private RectTransform _participantInfoHolder;
		[SerializeField] private Text _titleLabel;
		[SerializeField] private CoopChooseModifierView _buffViewPrefab;
		[SerializeField] private CoopChooseModifierView _debuffViewPrefab;
		[SerializeField] private RectTransform _modifiersHolder;
		[SerializeField] private Image _backgroundImage;
		[SerializeField] private Sprite _buffBackgroundSprite;
		[SerializeField] private Sprite _debuffBackgroundSprite;
		private CoopParticipantInfoView _participantInfoView;
		private readonly List<CoopChooseModifierView> _modifierViews = new List<CoopChooseModifierView>();


		/// <summary>
		/// Compares with Unity's overloaded equality, so callers holding this through an interface
		/// can tell that the component has been destroyed, which a plain null check on the
		/// interface reference would miss.
		/// </summary>
		public bool IsNull()
		{
			return this == null;
		}

		public ICoopChangeReadyStateButton ReadyButton => _readyButton;

		public ICoopReadyStateView ReadyStateView => _readyStateView;

		public void SetParticipant(ICoopParticipant participant)
		{
			// The info view is created on the first call and reused afterwards, so repeated calls
			// update one instance.
			if (_participantInfoView == null)
			{
				_participantInfoView = Instantiate(_participantInfoPrefab, _participantInfoHolder, false);
			}
			_participantInfoView.SetParticipant(participant);
		}

		public void SetTitle(string title)
		{
			_titleLabel.text = title;
		}

		public void SetModifiers(IList<ICoopBattleModifier> modifiers, ICoopBattleModifier selectedModifier, Action<ICoopBattleModifier> handleSelectModifier)
		{
			if (_modifierViews.Count != modifiers.Count)
			{
				_modifiersHolder.DestroyChildren();
				_modifierViews.Clear();

				for (int i = 0; i < modifiers.Count; i++)
				{
					CoopChooseModifierView view = Instantiate(modifiers[i].IsBuff() ? _buffViewPrefab : _debuffViewPrefab, _modifiersHolder, false);
					_modifierViews.Add(view);
				}
			}

			for (int i = 0; i < _modifierViews.Count; i++)
			{
				ICoopBattleModifier temp = modifiers[i];
				// A null selectedModifier marks no view; otherwise each view whose id matches is
				// marked. For example, with ids 3, 7 and 9 and 7 chosen, only the second view is
				// marked.
				bool selected = selectedModifier != null && temp.GetId() == selectedModifier.GetId();
				_modifierViews[i].SetSelectedPoint(temp, selected, handleSelectModifier);
			}

			// The first modifier picks the background, and an empty list gets the buff sprite.
			if (modifiers.Count > 0)
			{
				_backgroundImage.sprite = modifiers[0].IsBuff() ? _buffBackgroundSprite : _debuffBackgroundSprite;
			}
			else
			{
				_backgroundImage.sprite = _buffBackgroundSprite;
			}
		}
	}
}
