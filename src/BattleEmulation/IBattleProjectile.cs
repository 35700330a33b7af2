namespace BattleEmulation
{
    /// <summary>
    /// Projectile tying together source object, emitter object, target unit and ability data;
    /// Process takes a time value and Hit reports whether it hit.
    /// </summary>
    public interface IBattleProjectile
    {
        BattleObject SourceObject { get; }
        BattleObject EmitterObject { get; }
        BattleUnit TargetUnit { get; }
        BattleAbilityData AbilityData { get; }
        bool Hit { get; }
        void Process(double time);
    }
}
