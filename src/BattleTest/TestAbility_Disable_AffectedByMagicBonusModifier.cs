using BattleEmulation;

namespace BattleTest
{
	public class TestAbility_Disable_AffectedByMagicBonusModifier : BattleTestCase
	{
		// Константы юнитов
		private const int StunCaster = 1;

		private const int StunnedUnit = 2;

		// Константы способностей
		private const int StunAbility = 7771008;

		// Ожидаемые результаты
		private const double ExpectedStunDuration = 9.5;

		// Переменные для отслеживания состояния
		private double _expectedStunFinishTime = double.MinValue;

		/// <summary>
		/// The last argument, 0, is passed the same way for both units, so only MAGIC/5 separates
		/// the caster from its target.
		/// </summary>
		protected override void SetBattleUnits()
		{
			// StunCaster имеет 100 физической атаки и 5 едениц магической из специализации(магии)
			this.AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100, MAGIC/5", string.Empty, $"{StunAbility}/2", 0);

			// StunnedUnit имеет 100 физической атаки и 0 магической силы
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, string.Empty, 0);
		}

		protected override void SetTestDescription()
		{
			this.TestDescription = "Сила магии влияет на длительность стана";
		}

		protected override void ExecuteTest()
		{
			// Фиксируем время каста абилки стана
			if (this.UnitAppliedAbility(StunCaster, StunAbility))
			{
				// Время окончания стана = время применения + ожидаемая длительность
				this._expectedStunFinishTime = this.GetBattleTime() + ExpectedStunDuration;
			}

			// Проверяем условия применения абилок после стана
			if (this._expectedStunFinishTime > double.MinValue && this.UnitDoesSomething(StunnedUnit))
			{
				// Проверяем, что время действий юнита укладывается в ожидаемый диапазон с учетом
				// временной погрешности действия абилки (0.5 сек)
				this.AssertInRange(this._expectedStunFinishTime, this._expectedStunFinishTime + 0.5, this.GetBattleTime(), "Ожидалось что юнит совершит действия после снятия стана", true);
			}
		}
	}
}
