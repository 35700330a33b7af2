using System.Collections.Generic;
using Sh.Settings;
using Sh.Storage;
using Sh.Units;

namespace Sh.UnityUI
{
    /// <summary>
    /// What the equipment info views read about one item: the stored item itself, the unit that
    /// wears it (if any), its rarity, slot, main stat and the parameters it actually has.
    /// </summary>
    public class EquipmentDataProvider
    {
        public EquipmentDataProvider(StoredEquipment equipment, Unit unit = null)
        {
            ActualEquipment = equipment;
            Unit = unit;
        }

        public StoredEquipment ActualEquipment { get; private set; }

        public Unit Unit { get; private set; }

        public bool IsActualOnUnit
        {
            get { return Unit != null; }
        }

        public Rarity Rarity
        {
            get { return ActualEquipment.GetRarity(); }
        }

        public EquipmentType EquipmentType
        {
            get { return ActualEquipment.GetEquipmentType(); }
        }

        public IMainStat MainStat
        {
            get { return ActualEquipment.GetMainStat(); }
        }

        public IList<ParameterEntry> ActualParameters
        {
            get { return ActualEquipment.Entry.ParametersList; }
        }

        public bool IsActualUnique
        {
            get { return DataHelper.IsEquipmentUnique(ActualParameters); }
        }

        public bool IsEnhanced
        {
            get { return ActualEquipment.Description.HasParameters && ActualEquipment.Description.Parameters.Enhanced; }
        }
    }
}
