/*
 * Shows one carousel entry by instantiating either a unit view or a hero slot as its child. Init
 * clears the previous child first, because elements are reused across data. The unit view receives
 * GetUnits as a delegate, so the list of sibling units is built from the carousel's callback only
 * when the view asks for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Sh.Coop.BattleMap;

using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using Sh.UnityUI.Dialogs.Heroes;
using UnityEngine;
using HeroMainDialog = Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap.SquadInfo
{
	public class CoopSquadUnitElement : CarouselItem<CoopSquadUnitData>
	{
		[SerializeField] private CoopBattlePointUnitView _unitViewPrefab;
		[SerializeField] private HeroSlotView _heroSlotPrefab;

		private CoopBattlePointUnitView _unitView;
		private HeroSlotView _heroView;
		
		private Func<IList<CoopSquadUnitData>> _getUnitsCallback;
		
		public override CoopSquadUnitData Data { get; protected set;  }
		
		private IList<ICoopUnit> GetUnits()
		{
			// Without a callback this falls back to ReadOnlyCollectionsCache. Otherwise it drops
			// the hero entry, keeps the unit entries, and builds a new list on each call.
			return _getUnitsCallback is null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<ICoopUnit>() : _getUnitsCallback().Where(e => e.IsUnit()).Select(e => e.AsUnit().Unit).ToList();
		}

		public override void Init(CoopSquadUnitData data)
		{
			Clear();
			Data = data;
			if (Data.IsUnit())
			{
				_unitView = Instantiate(_unitViewPrefab, transform, false);
				var unitData = Data.AsUnit();
				_unitView.SetUnit(unitData.Unit, unitData.BattleMap, GetUnits, true);
				_unitView.SetHero(unitData.SquadHero);
				_unitView.SetDraggable(false);
			}
			else if (Data.IsHero())
			{
				_heroView = Instantiate(_heroSlotPrefab, transform, false);
				var viewModel = new DefaultHeroSlotViewModel(Data.AsHero().Hero, HeroSlotGeometryType.Default);
				var owner = Data.AsHero().Owner;
				// The owner's IsPlayer result picks both the icon background and which immutable
				// hero dialog a click opens. The enemy variant also carries the owner's name and
				// clan.
				var isPlayer = owner.IsPlayer();
				viewModel.SetBackgroundType(isPlayer ? HeroSlotIconBackgroundType.Player : HeroSlotIconBackgroundType.Enemy);
				if (isPlayer)
				{
					viewModel.SetOpenFriendlyImmutableDialogOnClickHandler();
				}
				else
				{
					viewModel.SetOpenEnemyImmutableDialogOnClickHandler(HeroMainDialog.DefaultHeroDialogOwnerViewModel.Create(owner.GetName(), owner.GetClan()));
				}
				_heroView.SetViewModel(viewModel);
			}
		}

		public override void Clear()
		{
			if (_unitView != null)
			{
				_unitView.SetEmpty(false);
				Destroy(_unitView.gameObject);
				_unitView = null;
			}
			if (_heroView != null)
			{
				Destroy(_heroView.gameObject);
				_heroView = null;
			}
		}

		public void SetGetUnitsCallback(Func<IList<CoopSquadUnitData>> getUnitsCallback)
		{
			_getUnitsCallback = getUnitsCallback;
		}
	}
}
