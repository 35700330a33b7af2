/*
 * Uses one piece of stored equipment. Perform sends the use to the server, then calls
 * ItemUseAction.Apply, which for equipment only logs, then removes one piece from storage at the
 * equipment's index, without waiting for a server reply.
 */
using Sh.ServerInteraction;
using Sh.Storage;

namespace Sh
{
    public class UseEquipmentOperator
    {
        private readonly StoredEquipment _equipment;
        private readonly ItemUseActionContext _context;

        public UseEquipmentOperator(StoredEquipment equipment, ItemUseActionContext context)
        {
            _equipment = equipment;
            _context = context;
        }

        public void Perform()
        {
            ItemCommand.SendUseItem(_equipment, _context);
            ItemUseAction.Apply(_equipment.Entry, _context);

            ItemStorage storage = Game.Instance.Location.Storage;
            storage.Remove(_equipment.Index, 1);
        }
    }
}
