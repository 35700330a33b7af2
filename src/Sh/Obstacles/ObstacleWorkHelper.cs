/*
 * Handles removal of the obstacle GameObject passed to the constructor: starting a timed removal
 * and finishing one early for diamonds. RemoveObstacle checks the obstacle's remove price and
 * charges it locally. It then attaches a RemoveStateHolder, reserves an obstacle activity, sends
 * the command and returns the location to its default state. ForceRemove works only after that
 * step, since it needs the RemoveStateHolder. It prices the remaining seconds in diamonds, sends
 * the forced command, completes the removal, releases the reserved activity and charges the
 * diamonds. Each method hands itself to the check dialog as its callback.
 */
using Sh.Activities;
using Sh.Audio;
using Sh.Checkers;
using Sh.LocationState;
using Sh.Obstacles;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using UnityEngine;

namespace Sh.Obstacles
{
    public class ObstacleWorkHelper
    {
        private readonly GameObject _selectedObstacle;

        public ObstacleWorkHelper(GameObject selectedObstacle)
        {
            _selectedObstacle = selectedObstacle;
        }

        public void RemoveObstacle()
        {
            // Reads the obstacle's settings from its ObstacleBase component, which holds the
            // remove price used for both the check and the charge.
            Obstacle obstacleSettings = _selectedObstacle.GetComponent<ObstacleBase>().Obstacle;

            CheckerCase caseForResources = CheckerCaseFactory.CreateForRemoveObstacle(obstacleSettings);

            // A false result means the player cannot or did not proceed, so nothing is charged,
            // locked or sent.
            bool doAction = ComplexChecker.CheckAndShowDialog(caseForResources, RemoveObstacle);

            if (!doAction)
            {
                return;
            }

            //write off resources
            Game.Instance.Location.OurResources.DeltaResources(ResourcesCollection.CreateFromData(obstacleSettings.RemovePrice).Invert());

            //lock
            RemoveStateHolder removeStateHolder = _selectedObstacle.AddComponent<RemoveStateHolder>();
            // The holder stamps the start with server time, so ForceRemove can later read the
            // remaining seconds from it.
            removeStateHolder.Init(obstacleSettings, GameTime.ServerTime);

            //reserve activity
            Game.Instance.Location.ActivityManager.ReserveActivity(
                ActivityEntity.Create(_selectedObstacle, ActivityEntity.Type.OBSTACLE));

            //send a command
            RemoveObstacleCommand.Send(_selectedObstacle);

            Main.Instance.Audio.PlaySound(SoundIds.UI_ObstacleRemove);

            Game.Instance.Location.SetState(MainStateDefault.Instance);
        }

        public void ForceRemove(bool withConfirmDialog)
        {
            // Forcing only makes sense while a removal started by RemoveObstacle is still running
            // on this object.
            if (_selectedObstacle == null || _selectedObstacle.GetComponent<RemoveStateHolder>() == null)
            {
                return;
            }

            RemoveStateHolder removeStateHolder = _selectedObstacle.GetComponent<RemoveStateHolder>();

            int secondsLeft = removeStateHolder.SecondsLeft;
            // Zero seconds left means the timer has run out, so there is nothing to pay for.
            if (secondsLeft == 0)
            {
                return;
            }

            //check for diamonds
            int diamondsCost = MoneyUtils.GetDiamondsToForce(secondsLeft, ProcessTimeCost.Types.ProcessType.REMOVE_OBSTACLE_PROCESS);
            var diamondsCollection = new ResourcesCollection(ResourceType.DIAMOND, diamondsCost);

            CheckerCase caseForResources = CheckerCaseFactory.CreateForHasEnoughResources(diamondsCollection);

            // The lambda keeps the withConfirmDialog argument when the method is handed over as
            // the dialog callback.
            bool doAction = ComplexChecker.CheckAndShowDialog(caseForResources, () => ForceRemove(withConfirmDialog));

            if (!doAction)
            {
                return;
            }

            //send a command
            RemoveObstacleCommand.SendForce(_selectedObstacle, diamondsCost);

            Main.Instance.Audio.PlaySound(SoundIds.UI_ObstacleRemove);

            // Completion happens here right away instead of waiting for the timer; the activity
            // reserved in RemoveObstacle is released next.
            Game.Instance.Location.Obstacles.OnRemoveComplete(_selectedObstacle);

            //clear reserve activity
            Game.Instance.Location.ActivityManager.ReleaseActivity(
                ActivityEntity.Create(_selectedObstacle, ActivityEntity.Type.OBSTACLE));

            //write off resources
            Game.Instance.Location.OurResources.DeltaResources(diamondsCollection.Invert());
        }
    }
}
