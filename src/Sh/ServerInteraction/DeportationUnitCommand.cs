using System.Linq;
using Sh.Storage;
using Sh.Units;
using Sh.UnityUI.LocationObjectsElements;
using UnityEngine;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// Sends a unit away from the camp: it leaves the location, its equipment goes to the
    /// storage, and the server is told.
    /// </summary>
    public static class DeportationUnitCommand
    {
        /// <summary>
        /// Returns false without sending anything when the unit is missing, its queue time has run
        /// out, it is a child or pregnant, or it is the last of its sex; the last case shows no
        /// message.
        /// </summary>
        public static bool TryDepartUnit(Unit unit)
        {
            // A unit whose queue duration has already passed on server time counts as lost.
            if (unit == null || ((unit.QueueState != null) && GameTime.ServerTime - unit.QueueState.StartTime >= unit.QueueState.Duration))
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Unit.Lost"));
                return false;
            }

            if (unit.IsChild())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Departed.Child.Fail"));
                return false;
            }

            if (unit.IsPregnant())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Departed.Pregnant.Fail"));
                return false;
            }

            // Keeps at least one unit of each sex in the camp.
            if (Game.Instance.Location.Units.Count(element => element.Sex == unit.Sex) == 1)
            {
                return false;
            }

            // Random.Range with int bounds excludes the upper one, so phrase keys 0 to 3 are
            // chosen.
            unit.gameObject.AddComponent<UnitPhrase>().ShowText(Localization.Get("LID.Units.Phrase." + Random.Range(0, 4)), 3f);
            unit.GetMovement().Move(UnitMovementStrategy.Type.DEPORTATION);

            // Each operator call takes the whole stack of the first item out of the container; the
            // null check stops the loop if an entry cannot be read, so it never spins forever.
            while (unit.GetEquipmentContainer().Count > 0)
            {
                UnitEquipment equipment = unit.GetEquipmentContainer().FirstOrDefault();
                if (equipment == null)
                {
                    break;
                }
                MoveEquipmentToStorageOperator.Perform(unit, equipment, equipment.Count);
            }

            // The server is told only after the local equipment has been moved to storage.
            DeportationUnitCommand.Send(unit);
            Game.Instance.Location.DepartedUnitsCount += 1;
            return true;
        }

        public static void Send(Unit unit)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<DeportationUnitRequest>(BaseRequest.Types.Type.DEPORTATION_UNIT,
                DeportationUnitRequest.Cmd, new DeportationUnitRequest(unit.Id)));
        }
    }
}
