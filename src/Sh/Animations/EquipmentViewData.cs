/*
 * Holds an equipment id and an optional tier id, which defaults to -1 when no tier is given.
 */
namespace Sh.Animations
{
    public class EquipmentViewData 
    {
        public EquipmentViewData(int equipmentId, int tierId = -1)
        {
            EquipmentId = equipmentId;
            TierId = tierId;
        }

        public int EquipmentId
        {
            get;
            private set;
        }

        public int TierId
        {
            get;
            private set;
        }
    }
}
