namespace Sh.Settings
{
    /// <summary>
    /// Triggers that activate an ability in battle; values come from settings, so keep them as they
    /// are.
    /// </summary>
    public enum ActivateType
    {
		DEFAULT_ACTIVATE                  = 0,  
		/// <summary>
		/// RECEIVE_DAMAGE covers any damage; types 13 and 14 narrow it to physical or magical
		/// damage.
		/// </summary>
		RECEIVE_DAMAGE                    = 1,
		RECEIVE_HEAL                      = 2,
		SUB_ABILITY                       = 3,
		/// <summary>
		/// Default attack damage only; CAUSE_DAMAGE at 5 covers all damage dealt.
		/// </summary>
		CAUSE_DEFAULT_ATTACK_DAMAGE       = 4,  
        CAUSE_DAMAGE                      = 5,
        CAUSE_HEAL                        = 6,//при вызове хила и если хил не отменен
        ON_DEATH                          = 7,//при смерти юнита
		ON_TARGET_DEATH                   = 8,//при смерти цели(работает при атаке)
		ON_ABILITY_USE                    = 9,//при использовании любой способности команды (вызывает метод реакции любой способности)
		ON_ABILITY_START                  = 10,//при использовании любой способности команды (вызывает метод реакции любой способности)
		UNIT_COUNT_CHANGED                = 11,//при изменении счетчика живых юнитов
        CAUSE_DEFAULT_ATTACK_DAMAGE_CRIT  = 12,//наносим повреждения критом
        RECEIVE_PHYSICAL_DAMAGE           = 13,
        RECEIVE_MAGICAL_DAMAGE            = 14,
        /// <summary>
        /// Fires once when the fight begins.
        /// </summary>
        FIGHT_BEGIN                       = 15
    }
}
