/*
 * Holds the settings for one unit entry in the unit info dialog: four display flags and a location
 * resources context. The constructor sets them once, and the private setters keep them fixed after
 * that.
 */
namespace Sh.UnityUI.Dialogs.UnitInfo
{
    /// <summary>
    /// Contains common data for unit entry in UnitInfoDialog.
    /// </summary>
    public class UnitInfoDialogContext 
    {
        /// <summary>
        /// Three of these bool parameters sit next to each other, so callers must pass them in this
        /// exact order. A swap of isEditableUnit and destroyOriginal would still compile and would
        /// quietly flip both behaviours.
        /// </summary>
        public UnitInfoDialogContext(
            bool isOnlyViewMode,
            bool isEditableUnit,
            bool destroyOriginal,
            bool hidePotential,
            ILocationResourcesContext locationResources
        )
        {
            IsOnlyViewMode = isOnlyViewMode;
            DestroyOriginal = destroyOriginal;
            IsEditableUnit = isEditableUnit;
            HidePotential = hidePotential;
            LocationResources = locationResources;
        }

        public bool IsOnlyViewMode { get; private set; }
        public bool DestroyOriginal { get; private set; }
        public bool IsEditableUnit { get; private set; }
        public bool HidePotential { get; private set; }

        public ILocationResourcesContext LocationResources { get; private set; }
    }
}
