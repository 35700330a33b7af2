/*
 * A location state for one selected obstacle. On entry it outlines the obstacle, plays a click and
 * fills the context buttons; on exit it clears the buttons and the outline. With no removal under
 * way, the button offers removal at the obstacle's first listed price. With a RemoveStateHolder
 * present, it offers a forced removal paid in diamonds, or free when that price is zero. Each
 * update falls back to the default state once the obstacle is destroyed or ready to remove.
 */
using System;
using System.Collections.Generic;
using Sh.Audio;
using Sh.Obstacles;
using static Sh.Settings.ProcessTimeCost.Types;
using static Sh.Settings.Resources.Types;
using Sh.UnityUI.Screens;
using UnityEngine;

namespace Sh.LocationState
{
    using Settings;
    using UnityUI;

    class MainStateSelectedObstacle : MainStateBase
    {
        /// <summary>
        /// Unity objects compare equal to null once destroyed, which is how Update notices that the
        /// obstacle is gone.
        /// </summary>
        private readonly GameObject _selectedObstacle;

        private MainStateSelectedObstacle(GameObject selectedObstacle)
        {
            _selectedObstacle = selectedObstacle;
        }

        public static MainStateSelectedObstacle Create(GameObject selectedObstacle)
        {
            return new MainStateSelectedObstacle(selectedObstacle);
        }

        public override bool ContainsContextButtons()
        {
            return true;
        }

        protected override bool HasMainButtons()
        {
            return true;
        }

        private void RefreshContextButtons()
        {
            ObstacleBase obstacle = _selectedObstacle.GetComponent<ObstacleBase>();
            RemoveStateHolder stateHolder = _selectedObstacle.GetComponent<RemoveStateHolder>();
            if (stateHolder == null)
            {
                Game.Instance.GetMainScreen().EnableButton(ButtonType.RemoveObstacle, new List<Action> { RemoveObstacle }, null);
                // Only the first entry of the remove price is shown on the button.
                ResourceValue removePrice = obstacle.Obstacle.RemovePrice.ValuesList[0];
                Game.Instance.GetMainScreen().SetCost(ButtonType.RemoveObstacle, removePrice.Type, removePrice.Value);
            }
            else
            {
                // The diamond cost is derived from the seconds still left on the running removal.
                var price = MoneyUtils.GetDiamondsToForce(stateHolder.SecondsLeft,
                    ProcessType.REMOVE_OBSTACLE_PROCESS);
                MainScreen mainScreen = Game.Instance.GetMainScreen();
                // The free and paid force buttons are swapped here so that only one of them is
                // enabled at a time.
                if (price == 0)
                {
                    mainScreen.DisableButton(ButtonType.ForceBuild);
                    mainScreen.EnableButton(ButtonType.ForceBuildFree, new List<Action> { ForceRemoveObstacle }, null);
                }
                else
                {
                    mainScreen.DisableButton(ButtonType.ForceBuildFree);
                    mainScreen.EnableButton(ButtonType.ForceBuild, new List<Action> { ForceRemoveObstacle }, null);
                    mainScreen.SetCost(ButtonType.ForceBuild, ResourceType.DIAMOND, price);
                }
            }
        }

        public override void Update()
        {
            if (_selectedObstacle == null)
            {
                Game.Instance.Location.SetState(MainStateDefault.Instance);
                return;
            }
            RemoveStateHolder stateHolder = _selectedObstacle.GetComponent<RemoveStateHolder>();
            if (stateHolder != null && stateHolder.IsReadyToRemove())
            {
                Game.Instance.Location.SetState(MainStateDefault.Instance);
            }
        }

        public override void OnEnter()
        {
            base.OnEnter();
            ObstacleBase obstacle = _selectedObstacle.GetComponent<ObstacleBase>();
            // The outline is set on the material of the first child renderer found, the same
            // renderer that RemoveSelectedFrame later resets to 0.
            obstacle.gameObject.GetComponentInChildren<Renderer>()
                .material.SetFloat("_Outline", 1f);
            RefreshContextButtons();
            Main.Instance.Audio.PlaySound(SoundIds.Click, 1f);
        }

        protected override bool TrySelectObstacle(Vector2 screenPosition)
        {
            GameObject newSelectedObstacle =
                Game.Instance.Location.Obstacles.GetInScreenPosition(screenPosition);
            if (newSelectedObstacle == null)
            {
                return false;
            }
            // Clicking the obstacle that is already selected still counts as a hit but keeps this
            // state, so the selection is not rebuilt.
            if (newSelectedObstacle != _selectedObstacle)
            {
                Game.Instance.Location.SetState(Create(newSelectedObstacle));
            }
            return true;
        }

        public override void OnLocationClick(Vector2 screenPosition)
        {
            // If TrySelectObject reports a hit, the current or replacement selection stays; any
            // other click closes the selection.
            if (TrySelectObject(screenPosition))
            {
                return;
            }
            Game.Instance.Location.SetState(MainStateDefault.Instance);
        }

        private void RemoveObstacle()
        {
            var remover = new ObstacleWorkHelper(_selectedObstacle);
            remover.RemoveObstacle();
        }

        private void ForceRemoveObstacle()
        {
            var remover = new ObstacleWorkHelper(_selectedObstacle);
            remover.ForceRemove(true);
        }

        /// <summary>
        /// This is skipped when the obstacle has already been destroyed, since there is then no
        /// renderer to reset.
        /// </summary>
        private void RemoveSelectedFrame()
        {
            if (_selectedObstacle != null)
            {
                _selectedObstacle.GetComponentInChildren<Renderer>().material.SetFloat("_Outline", 0f);
            }
        }

        public override void OnExit()
        {
            DisableMainButtons();
            DisableContextButtons();
            RemoveSelectedFrame();
        }

        protected override bool SwitchToEditorAllowed()
        {
            return false;
        }

        public override bool TryForceExitOnShowWindow()
        {
            return true;
        }
    }
}
