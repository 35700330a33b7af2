using Sh.Settings;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
    /// <summary>
    /// Visual style of a sliding dialog; only these named variants exist, so a new style needs a
    /// new member here.
    /// </summary>
    public enum StyleType
    {
        Default,
        Portal,
        Tourney,
        Crusade,
        DragonPath,
        UnicornPath,
        CoopShop
    }

    /// <summary>
    /// Selects how a sliding dialog draws its title: as a tape graphic or as plain text.
    /// </summary>
    public enum TitleType
    {
        Tape,
        Text
    }

    /// <summary>
    /// Groups sliding dialog pages; Invalid comes first, so a default-initialised value is Invalid
    /// rather than a real group.
    /// </summary>
    public enum SlidingDialogPageGroup
    {
        Invalid,
        Shop,

        /// <summary>
        /// Страницы с лидера (бой, клан)
        /// </summary>
        Leaders,
        /// <summary>
        /// Страницы с оградой (Я, тренировка, донат)
        /// </summary>
        Default
    }
}
