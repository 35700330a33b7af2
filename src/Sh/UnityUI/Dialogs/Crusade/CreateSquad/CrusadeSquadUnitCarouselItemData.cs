/*
 * Wraps one squad carousel entry that holds either unit data or hero data, never both. The private
 * constructor means entries come only from the factory methods. Callers check IsHero or
 * IsUnitOrUnitSlot before reading the matching part.
 */
using Sh.Heroes;
using Sh.Units;
using System;

namespace Sh.UnityUI.Dialogs.Crusade.CreateSquad
{
    public class CrusadeSquadUnitCarouselItemData
    {
        private readonly UnitData _unitData;
        private readonly HeroData _heroData;

        private CrusadeSquadUnitCarouselItemData(UnitData unitData, HeroData heroData)
        {
            _unitData = unitData;
            _heroData = heroData;
        }

        public static CrusadeSquadUnitCarouselItemData CreateForUnit(Unit unit, int index, Func<DragItemBase, DragItemBase, bool> dropAction = null)
        {
            return new CrusadeSquadUnitCarouselItemData(new UnitData(unit, index, dropAction), null);
        }

        /// <summary>
        /// An empty slot is unit data with a null unit, so IsUnitOrUnitSlot is still true for it.
        /// </summary>
        public static CrusadeSquadUnitCarouselItemData CreateEmpty(int index, Func<DragItemBase, DragItemBase, bool> dropAction = null)
        {
            return new CrusadeSquadUnitCarouselItemData(new UnitData(null, index, dropAction), null);
        }

        /// <summary>
        /// The hero is taken from the manager when the entry is made and stored next to that
        /// manager.
        /// </summary>
        public static CrusadeSquadUnitCarouselItemData CreateForHero(ILocationHeroManager manager)
        {
            return new CrusadeSquadUnitCarouselItemData(null, new HeroData(manager.GetHero(), manager));
        }

        public bool IsUnitOrUnitSlot()
        {
            return _unitData != null;
        }

        public bool IsHero()
        {
            return _heroData != null;
        }

        public UnitData GetUnitData()
        {
            return _unitData;
        }

        public HeroData GetHeroData()
        {
            return _heroData;
        }

        /// <summary>
        /// The unit and place can be changed after creation, while the drop handler is fixed by the
        /// constructor.
        /// </summary>
        public class UnitData : ICreateSquadUnitCarouselItemData
        {
            private Unit _unit;
            private int _place;
            private readonly Func<DragItemBase, DragItemBase, bool> _dropAction;

            public UnitData(Unit unit, int place, Func<DragItemBase, DragItemBase, bool> dropAction)
            {
                _unit = unit;
                _place = place;
                _dropAction = dropAction;
            }

			public void SetUnit(Unit unit)
            {
                _unit = unit;
            }

            public void SetPlace(int place)
            {
                _place = place;
            }

            public Unit GetUnit()
            {
                return _unit;
            }

            public int Place()
            {
                return _place;
            }

            /// <summary>
            /// True for slots made by CreateEmpty or after SetUnit(null).
            /// </summary>
            public bool IsEmpty()
            {
                return _unit == null;
            }

            public Func<DragItemBase, DragItemBase, bool> DropAction => _dropAction;
        }

        /// <summary>
        /// Keeps the manager with the hero so the hero slot view can open its dialog through it.
        /// </summary>
        public class HeroData
        {
            public readonly IHeroData Hero;
            public readonly ILocationHeroManager Manager;

            public HeroData(IHeroData hero, ILocationHeroManager manager)
            {
                Hero = hero;
                Manager = manager;
            }
        }
    }
}
