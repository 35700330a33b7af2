using System.Collections.Generic;
using System.Linq;
using Sh.Settings;

namespace Sh
{
    /// <summary>
    /// Damage is the equipment's main stat when it carries a default attack: the mean of its
    /// damage ranges of all damage types.
    /// </summary>
    public class MainStatDamage : IMainStat
    {
        private readonly float _value;

        public MainStatDamage(IList<ParameterEntry> parameters)
        {
            _value = DataHelper.MainStat.GetDamageRanges(parameters).Values.Sum(range => (range.Min + range.Max) / 2f);
        }

        public EquipmentMainStatType Type
        {
            get { return EquipmentMainStatType.Damage; }
        }

        public float GetValue()
        {
            return _value;
        }
    }

    /// <summary>
    /// Health of an armour: the sum of its health modifiers.
    /// </summary>
    public class MainStatHealth : IMainStat
    {
        private readonly float _value;

        public MainStatHealth(IList<ParameterEntry> parameters)
        {
            _value = DataHelper.MainStat.GetHealthStatParameters(parameters).Sum(parameter => parameter.StatsModifier.StatModifier.Absolute);
        }

        public EquipmentMainStatType Type
        {
            get { return EquipmentMainStatType.Health; }
        }

        public float GetValue()
        {
            return _value;
        }
    }

    /// <summary>
    /// Production: the stat of the first production modifier and the sum of that stat's
    /// modifiers.
    /// </summary>
    public class MainStatProduction : IMainStat
    {
        private readonly float _value;

        public MainStatProduction(IList<ParameterEntry> parameters)
        {
            IList<StatParameterEntry> production = DataHelper.MainStat.GetProductionStatParameters(parameters);
            Stat = production.Count > 0 ? production[0].StatsModifier.Type : UnitStat.UNKNOWN_UNIT_STAT;
            _value = production.Where(parameter => parameter.StatsModifier.Type == Stat).Sum(parameter => parameter.StatsModifier.StatModifier.Absolute);
        }

        public UnitStat Stat { get; private set; }

        public EquipmentMainStatType Type
        {
            get { return EquipmentMainStatType.Production; }
        }

        public float GetValue()
        {
            return _value;
        }
    }

    /// <summary>
    /// Time reduction: the share of the first time reduction parameter.
    /// </summary>
    public class MainStatTimeReduction : IMainStat
    {
        private readonly float _value;

        public MainStatTimeReduction(IList<ParameterEntry> parameters)
        {
            TimeReductionParameterEntry parameter = DataHelper.MainStat.GetTimeReductionParameter(parameters);
            _value = parameter != null ? parameter.TimeReduction : 0f;
        }

        public EquipmentMainStatType Type
        {
            get { return EquipmentMainStatType.TimeReduction; }
        }

        public float GetValue()
        {
            return _value;
        }
    }

    /// <summary>
    /// Equipment without a main stat.
    /// </summary>
    public class MainStatEmpty : IMainStat
    {
        public static readonly MainStatEmpty Instance = new MainStatEmpty();

        private MainStatEmpty()
        {
        }

        public EquipmentMainStatType Type
        {
            get { return EquipmentMainStatType.None; }
        }

        public float GetValue()
        {
            return 0f;
        }
    }
}
