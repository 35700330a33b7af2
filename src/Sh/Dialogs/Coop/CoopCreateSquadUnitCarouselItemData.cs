/*
 * Data for one squad-creation carousel entry, holding either a unit slot or a hero, as built by
 * the static factories. The carousel item checks IsUnitOrUnitSlot and IsHero to choose its layout.
 * Unit slots carry the drop handler that runs when items are dragged onto them.
 */
using Sh.Heroes;
using Sh.Settings;
using Sh.UnityUI;
using Sh.Units;

namespace Sh.Dialogs.Coop
{
  public class CoopCreateSquadUnitCarouselItemData
  {
    private readonly UnitData _unitData;
    private readonly HeroData _hero;

    /// <summary>
    /// The constructor is private, so only the factories below create instances, and each factory
    /// fills exactly one of the two parts.
    /// </summary>
    private CoopCreateSquadUnitCarouselItemData(UnitData unit, HeroData hero)
    {
      this._unitData = unit;
      this._hero = hero;
    }

    public static CoopCreateSquadUnitCarouselItemData CreateForUnit(Unit unit,
      DropDelegate dropAction)
    {
      return new CoopCreateSquadUnitCarouselItemData(new UnitData(unit, dropAction), null);
    }

    public static CoopCreateSquadUnitCarouselItemData CreateForEmptyUnitSlot(
      DropDelegate dropAction)
    {
      // An empty slot still has UnitData, so IsUnitOrUnitSlot is true while GetUnit returns null.
      return new CoopCreateSquadUnitCarouselItemData(new UnitData(null, dropAction), null);
    }

    public static CoopCreateSquadUnitCarouselItemData CreateForHero(ILocationHeroManager locationHeroes)
    {
      // The hero is read from the manager once, when the entry is created.
      return new CoopCreateSquadUnitCarouselItemData(null, new HeroData(locationHeroes.GetHero(), locationHeroes));
    }

    public class UnitData : ICreateSquadUnitCarouselItemData
    {
      private Unit _unit;
      private readonly DropDelegate _dropAction;

      public UnitData(Unit unit, DropDelegate dropAction)
      {
        this._unit = unit;
        this._dropAction = dropAction;
      }

      public Unit GetUnit()
      {
        return this._unit;
      }

      /// <summary>
      /// The unit can be replaced in place, while the drop handler stays fixed for the slot's
      /// lifetime.
      /// </summary>
      public void SetUnit(Unit unit)
      {
        this._unit = unit;
      }

      public DropDelegate DropAction
      {
        get
        {
          return this._dropAction;
        }
      }
    }

    public bool IsUnitOrUnitSlot()
    {
      return this._unitData != null;
    }

    public bool IsHero()
    {
      return this._hero != null;
    }

    public UnitData GetUnitData()
    {
      return this._unitData;
    }

    public HeroData GetHero()
    {
      return this._hero;
    }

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

    /// <summary>
    /// Receives the dragged item and the item it was dropped onto, and returns a bool.
    /// </summary>
    public delegate bool DropDelegate(DragItemBase draggedItem, DragItemBase interactedItem);
  }
}
