using Sh.ServerInteraction;
using Sh.Storage;
using Sh.Units;

namespace Sh
{
    /// <summary>
    /// Puts equipment from the storage on a unit (first taking off the unit's item of that type,
    /// when one is given): the server is told, then the unit and the storage change.
    /// </summary>
    public static class MoveEquipmentToUnitOperator
    {
        public static void Perform(Unit unit, StoredEquipment equipment, int count)
        {
            ServerConnector.Instance.Send(new TutorialDependedGameRequest<MoveEquipmentRequest>(BaseRequest.Types.Type.EQUIP_UNIT, MoveEquipmentRequest.Cmd,
                new MoveEquipmentRequest(unit.Id, equipment.Description.Type, 0, (int) equipment.Index, count)));
            unit.GetEquipmentContainer().AddEquipment(equipment.Entry, count);
            Game.Instance.Location.Storage.Remove(equipment.Index, count);
        }

        public static void Perform(Unit unit, UnitEquipment current, StoredEquipment equipment, int count)
        {
            if (current != null)
            {
                MoveEquipmentToStorageOperator.Perform(unit, current, current.Count);
            }
            Perform(unit, equipment, count);
        }
    }
}
