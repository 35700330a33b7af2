/*
 * Lays out one participant's panel: participant info, an optional hero slot, and a fixed number of
 * unit slots. The ready button and ready state view are exposed as interfaces. SetUnits resizes
 * the slot views to maxUnitsCount. It fills the first slots from the units list, marks the rest
 * empty, and points the drop area at the caller's swap handler.
 */
using Sh.Coop.BattleMap;
using Sh.Heroes;
using Sh.ResourceLoading;
using Sh.UI;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using Sh.UnityUI.Dialogs.Coop.BattleMap.BattlePoint;
using Sh.UnityUI.Tutorial;
using Sh.Utils.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop
{
	public class CoopBattlePointSelectedPointParticipantView : MonoBehaviour, ICoopBattlePointSelectedPointParticipantView
	{
		[SerializeField]
		private CoopBattlePointUnitView _unitViewPrefab;
		[SerializeField]
		private HeroSlotView _heroSlotPrefab;
		[SerializeField]
		private RectTransform _unitsHolder;
		[SerializeField]
		private CoopReadyStateView _readyStateView;
		[SerializeField]
		private CoopChangeReadyStateButton _readyButton;

		[SerializeField]
		private CoopParticipantInfoView _participantInfoPrefab;
		[SerializeField]
		private RectTransform _participantInfoHolder;

		[SerializeField]
		private CoopBattlePointUnitViewDropArea _dropArea;
		[SerializeField]
		private RectTransform _mainObject;
		[SerializeField]
		private Image _background;
		[SerializeField]
		private Sprite _playerBackgroundSprite;
		[SerializeField]
		private Sprite _allyBackgroundSprite;

		private CoopParticipantInfoView _participantInfoView;
		private HeroSlotView _heroSlot;
		private readonly List<CoopBattlePointUnitView> _units = new List<CoopBattlePointUnitView>();

		public bool IsNull()
		{
			// Unity's overloaded == reports a destroyed component as null, so this returns true
			// after destruction even when the object is held through the interface.
			return this == null;
		}

		public ICoopChangeReadyStateButton ReadyButton
		{
			get { return _readyButton; }
		}

		public ICoopReadyStateView ReadyStateView
		{
			get { return _readyStateView; }
		}

		public void SetParticipant(ICoopParticipant participant)
		{
			// The info view is created once and then reused on every later call.
			if (_participantInfoView == null)
			{
				_participantInfoView = Instantiate(_participantInfoPrefab, _participantInfoHolder, false);
			}
			_participantInfoView.SetParticipant(participant);
		}

		public void SetUnits(ICoopParticipant participant, IList<ICoopUnit> units, int maxUnitsCount, ICoopBattleMap coopMap, Action<ICoopUnit, ICoopUnit> handleSelectUnit, IHeroSlotViewModel heroViewModel, IHeroData squadHero)
		{
			_background.sprite = participant.IsPlayer() ? _playerBackgroundSprite : _allyBackgroundSprite;

			// Every filled slot gets this callback. It returns the full list passed in, so a
			// slot's info dialog can page through all units of this participant.
			Func<IList<ICoopUnit>> getCharactersCallback = () => units;

			if (heroViewModel != null)
			{
				if (_heroSlot == null)
				{
					_heroSlot = Instantiate(_heroSlotPrefab, _unitsHolder, false);
					// The hero slot goes first in the holder, before the unit views.
					_heroSlot.transform.SetAsFirstSibling();
				}
				_heroSlot.SetViewModel(heroViewModel);
			}
			else if (_heroSlot != null)
			{
				Destroy(_heroSlot.gameObject);
				_heroSlot = null;
			}

			// The view count is trimmed or grown to exactly maxUnitsCount. For example, with 3
			// units and a maximum of 5, two views are added and slots 3 and 4 become empty. Units
			// beyond maxUnitsCount get no view.
			while (_units.Count > maxUnitsCount)
			{
				Destroy(_units[_units.Count - 1].gameObject);
				_units.RemoveAt(_units.Count - 1);
			}

			while (_units.Count < maxUnitsCount)
			{
				CoopBattlePointUnitView unitView = Instantiate(_unitViewPrefab, _unitsHolder, false);
				_units.Add(unitView);
			}
			for (int i = 0; i < _units.Count; ++i)
			{
				CoopBattlePointUnitView unit = _units[i];
				if (i < units.Count)
				{
					// Resurrection is always disabled for units shown here, and each filled slot
					// gets the same squadHero and map.
					unit.SetUnit(units[i], coopMap, getCharactersCallback, true);
					unit.SetHero(squadHero);
					unit.SetMap(coopMap);
				}
				else
				{
					// The empty-slot look and background color depend on whether the participant
					// is the local player.
					unit.SetEmpty(participant.IsPlayer());
				}
			}

			// The handler receives the dragged unit and the unit in the slot nearest the drop
			// point, which is null for an empty slot.
			_dropArea.SetDropHandler(handleSelectUnit);
		}

		public void SetWidth(CoopBattlePointParticipantWidth value)
		{
			_mainObject.sizeDelta = new Vector2(value.GetWidth(), _mainObject.sizeDelta.y);
		}
	}
}
