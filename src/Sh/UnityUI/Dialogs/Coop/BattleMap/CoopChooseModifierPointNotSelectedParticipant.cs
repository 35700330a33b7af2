/*
 * Shows the modifiers a participant can pick from while the point is not yet selected. Each
 * modifier gets one buff or debuff prefab view, and each view calls the given handler with its own
 * modifier when clicked.
 */
using System;
using System.Collections.Generic;
using Sh.Coop.BattleMap.Points;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	public class CoopChooseModifierPointNotSelectedParticipant : MonoBehaviour, ICoopChooseModifierPointNotSelectedParticipant
	{
		[SerializeField] private Text _titleLabel;
		[SerializeField] private CoopChooseModifierView _buffViewPrefab;
		[SerializeField] private CoopChooseModifierView _debuffViewPrefab;
		[SerializeField] private RectTransform _modifierViewHolder;
		[SerializeField] private Image _backgroundImage;
		[SerializeField] private Sprite _buffBackgroundSprite;
		[SerializeField] private Sprite _debuffBackgroundSprite;
		private readonly List<CoopChooseModifierView> _modifierViews = new List<CoopChooseModifierView>();


		public void SetTitle(string title)
		{
			_titleLabel.text = title;
		}

		public void SetModifiers(IList<ICoopBattleModifier> modifiers, Action<ICoopBattleModifier> handleSelectModifier)
		{
			// Views are rebuilt only when the count changes. With an equal count the existing
			// views are reused, keeping the prefab type that was chosen when they were built.
			if (_modifierViews.Count != modifiers.Count)
			{
				_modifierViewHolder.DestroyChildren();
				_modifierViews.Clear();

				for (int i = 0; i < modifiers.Count; i++)
				{
					CoopChooseModifierView view = Instantiate(modifiers[i].IsBuff() ? _buffViewPrefab : _debuffViewPrefab, _modifierViewHolder, false);
					_modifierViews.Add(view);
				}
			}

			for (int i = 0; i < _modifierViews.Count; i++)
			{
				_modifierViews[i].SetNotSelectedPoint(modifiers[i], handleSelectModifier);
			}

			// The first modifier decides the background; an empty list falls back to the buff
			// sprite.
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
