/*
 * Options for taking a unit photo: facing direction, whether to destroy the unit afterwards, and
 * whether to show a weapon.
 */
namespace Sh.Units
{
    public struct UnitPhotoSettings
    {
        public DirectionType Direction { get; private set; }
        public bool DestroyUnitAfterPhoto { get; private set; }
        public bool ShowWeapon { get; private set; }

        public static UnitPhotoSettings Default
        {
            get
            {
                return new UnitPhotoSettings {Direction = DirectionType.LEFT, DestroyUnitAfterPhoto = false, ShowWeapon = false};
            }
        }

        /// <summary>
        /// Mutates this value and returns a copy, so calling it on a variable also changes that
        /// variable.
        /// </summary>
        public UnitPhotoSettings TurnRight()
        {
            Direction = DirectionType.RIGHT;
            return this;
        }

        public UnitPhotoSettings DestroyUnit()
        {
            DestroyUnitAfterPhoto = true;
            return this;
        }
    }
}
