using Sh.ServerInteraction;
using Sh.Storage;
using Sh.Units;

namespace Sh
{
    /// <summary>
    /// Takes equipment off a unit into the storage: the server is told, then the storage and the
    /// unit change.
    /// </summary>
    public static class MoveEquipmentToStorageOperator
    {
        public static void Perform(Unit unit, UnitEquipment equipment, int count)
        {
            ServerConnector.Instance.Send(new TutorialDependedGameRequest<MoveEquipmentRequest>(BaseRequest.Types.Type.UNEQUIP_UNIT, MoveEquipmentRequest.Cmd,
                new MoveEquipmentRequest(unit.Id, equipment.Equipment.Type, equipment.Index, 0, count)));
            Game.Instance.Location.Storage.Add(StoredItemFactory.CreateEquipmentCandidate(equipment.EquipmentEntry, count));
            unit.GetEquipmentContainer().RemoveEquipment(equipment, count);
        }
    }
}
