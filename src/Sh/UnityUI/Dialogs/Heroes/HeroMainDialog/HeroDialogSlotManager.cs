/*
 * Turns the end of a relic drag into hero-slot changes, choosing a branch by the kind of slot data
 * under the drop point. A change is made either by removing a relic through the controller's
 * manipulator, or by setting the insert candidate and calling the empty-slot delegate with a slot
 * index and type, as a click on an empty slot would. The candidate id is set before each delegate
 * call, so code that reads InsertRelicCandidate during the callback sees the relic meant for that
 * slot; -1 means no candidate.
 */
using System.Linq;
using Sh.UnityUI.Dialogs.Heroes.Slots.HeroSkillTreeSlot;
using static Sh.Settings.Hero.Types;

namespace Sh.UnityUI.Dialogs.Heroes.HeroMainDialog {
  public class HeroDialogSlotManager {

    public delegate void OnEmptyClickDelegate(int emptySlotIndex, SlotType emptySlotType);
    private readonly OnEmptyClickDelegate _onEmptyClickDelegate;

    private readonly IHeroDialogController _controller;

    /// <summary>
    /// id проводимой реликвии, которая будет вставлена в пустой слот (при клике), -1 значит нет 
    /// </summary>
    private int _insertRelicIdCandidate;
    public int InsertRelicCandidate {
      get { return _insertRelicIdCandidate; }
      set { _insertRelicIdCandidate = value; }
    }

    public HeroDialogSlotManager( IHeroDialogController controller, OnEmptyClickDelegate onEmptyClickDelegate ) {
      _controller = controller;
      _onEmptyClickDelegate = onEmptyClickDelegate;
      _insertRelicIdCandidate = -1;
    }

    /// <summary>
    /// Null data means the drop hit no slot, and a relic already on the hero is taken off. With
    /// data, the first matching type test wins, so a type that passes more than one test takes the
    /// earliest branch.
    /// </summary>
    public void OnDragEnd( int candidateToInsert, IHeroSkillTreeData data ) {
      if (data != null) {
        if (data is HeroSkillEmptySlot) {
          DragOnEmptyHeroSlot(candidateToInsert, data);
        } else if (data is HeroSkillUsableSlotData) {
          DragOnHeroNonEmptySlot(candidateToInsert, data);
        } else if (data is HeroSkillTreeSlotData) {
          FromHeroToSkillTree(candidateToInsert, data);
        }
      } else if(candidateToInsert != -1 && IsOnHero(candidateToInsert)) {
        _controller.GetManipulator().RemoveItemFromSlot(candidateToInsert);
      }
    }

    private void DragOnEmptyHeroSlot( int candidateToInsert, IHeroSkillTreeData data ) {
      var slot = data as HeroSkillEmptySlot;

      // A relic that is already on the hero is pulled from its old slot before it is offered for
      // the empty one.
      _insertRelicIdCandidate = candidateToInsert;
      if (IsOnHero(_insertRelicIdCandidate)) {
        _controller.GetManipulator().RemoveItemFromSlot(_insertRelicIdCandidate);
      }

      _onEmptyClickDelegate(slot.GetSlotIndex(), slot.IsUnique() ? SlotType.UNIQUE : SlotType.DEFAULT);
    }

    private void DragOnHeroNonEmptySlot( int candidateToInsert, IHeroSkillTreeData data ) {
      Sh.Heroes.HeroSlot heroSlot, currentHeroSlot;

      //И источник и цель дропа на герое - меняем реликвии местами
      if (_controller.GetHero().GetSlots().IsItemInSlot(data.GetItemData().GetId(), out heroSlot)
          && _controller.GetHero().GetSlots().IsItemInSlot(candidateToInsert, out currentHeroSlot)) {
        // Relics are swapped only within one slot type. For example, relic 5 in slot 2 dropped on
        // relic 9 in slot 4: relic 5 is offered for slot 4, then relic 9 for slot 2.
        if (heroSlot.SlotType == currentHeroSlot.SlotType) {
          _insertRelicIdCandidate = candidateToInsert;
          _onEmptyClickDelegate(heroSlot.SlotIndex, heroSlot.SlotType);
          _insertRelicIdCandidate = data.GetItemData().GetId();
          _onEmptyClickDelegate(currentHeroSlot.SlotIndex, currentHeroSlot.SlotType);
        }

        //Источник дропа на древе, цель дропа на герое - ставим в герое, тк в слоте уже может быть другая реликвия 
      } else if (IsOnHero(data.GetItemData().GetId())) {//данные полученные через конструктор не содержат правильной версии, используем из героя
        _insertRelicIdCandidate = candidateToInsert;
        _onEmptyClickDelegate(heroSlot.SlotIndex, heroSlot.SlotType);
      }
    }

    private void FromHeroToSkillTree( int candidateToInsert, IHeroSkillTreeData data) {
      Sh.Heroes.HeroSlot heroSlot;

      //сдвиг с героя
      if (IsOnHero(candidateToInsert) && !data.IsEmptyLevel() && _controller.GetHero().GetSlots().IsItemInSlot(candidateToInsert, out heroSlot)) {
        // The tree item goes in only when the unique flag of the target matches the type of the
        // dragged relic's slot; it then takes that hero slot.
        var needSlotType = data.IsUnique() ? SlotType.UNIQUE : SlotType.DEFAULT;
        if (heroSlot.SlotType == needSlotType) {
          _insertRelicIdCandidate = data.GetItemData().GetId();
          _onEmptyClickDelegate(heroSlot.SlotIndex, heroSlot.SlotType);
        }
      }
    }

    public bool IsOnHero( int slotId ) {
      if (_controller == null) {
        return false;
      }

      // Compares the id against the base item ids of relics in hero slots, so it matches item ids.
      // With no controller, nothing counts as being on the hero.
      return _controller.GetHero().GetSlots().GetAllRelicsInSlots().Any(s => s.GetBaseItem().GetId() == slotId);
    }
  }
}
