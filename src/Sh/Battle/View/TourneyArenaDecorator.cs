/*
 * Dresses a battle background for tourney battles: on construction it parents four decor prefabs
 * from Resources under the background and builds an anchored score display. The score display
 * shares one copied material among its texts and one among its images, each with render queue
 * 2000. InitScoreTimer has to come after construction and relies on the background having been
 * found, since otherwise the display field is never set.
 */
using Sh.Battle.DisplayController;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.LocationObjectsElements;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;
using Resources = UnityEngine.Resources;

namespace Sh.Battle.View
{
    public class TourneyArenaDecorator
    {
        private BattleTourneyScoreUI _scoreDisplay;

        public TourneyArenaDecorator(GameObject battleBackground)
        {
            ShowContent(battleBackground);
        }

        private void ShowContent(GameObject battleBackground)
        {
            // A missing background is logged and skips both the decor and the score display,
            // leaving _scoreDisplay null.
            if (battleBackground == null)
            {
                Logger.Error("Can't find battle background object on scene!");
                return;
            }

            AddDecor("Prefabs/TournamentArena/crowdMobs", battleBackground);
            AddDecor("Prefabs/TournamentArena/crowdPeople", battleBackground);
            AddDecor("Prefabs/TournamentArena/princess", battleBackground);
            AddDecor("Prefabs/TournamentArena/boss", battleBackground);
            ShowTourneyScoreDisplay();
        }

        private void AddDecor(string prefabPath, GameObject battleBackground)
        {
            // Each call instantiates a fresh copy, so every decorator built on the same background
            // adds its own set of decor.
            var decorResource = Resources.Load<GameObject>(prefabPath);
            var decorObj      = Object.Instantiate(decorResource);
            decorObj.transform.SetParent(battleBackground.transform, false);
        }

        private void ShowTourneyScoreDisplay()
        {
            var go = new GameObject("Tourney_Score_Display");
            go.transform.position = new Vector3(9.15f, -3.05f, 23.7f);
            go.transform.SetParent(go.transform, false);
            var anchoredObj = Main.Instance.GuiFactory.CreateAnchoredUiObject<BattleTourneyScoreUI>();
            var resultDisplayObject = anchoredObj.GetAnchoredUiObject().gameObject;
            var textComponents = resultDisplayObject.GetComponentsInChildren<UnityEngine.UI.Text>(true);
            Material textMaterial = null;
            // The first text's material is copied once and every text in the hierarchy, inactive
            // ones included, then shares that copy, so the render queue change leaves the original
            // material untouched.
            foreach (var text in textComponents)
            {
                if (textMaterial == null)
                {
                    textMaterial = new Material(text.material);
                    textMaterial.renderQueue = 2000;
                }

                text.material = textMaterial;
            }

            // Same sharing for images, with a separate copy taken from the first image's material.
            var imageComponents = resultDisplayObject.GetComponentsInChildren<UnityEngine.UI.Image>(true);
            Material imageMaterial = null;
            foreach (var image in imageComponents)
            {
                if (imageMaterial == null)
                {
                    imageMaterial = new Material(image.material);
                    imageMaterial.renderQueue = 2000;
                }

                image.material = imageMaterial;
            }
            
            _scoreDisplay = anchoredObj.GetComponent();
            _scoreDisplay.transform.Rotate(new Vector3(23.938f, 0, 0));
            var anchoredUiObject = anchoredObj.GetAnchoredUiObject();
            anchoredUiObject.SetSortOrder(AnchoredUiObject.SortOrder.ROOM_PLACEHOLDER);
            // The display is anchored to the empty GameObject created at the start of this method
            // at its fixed world position, and dynamic sizing is switched off after anchoring.
            anchoredUiObject.Init(go.transform);
            anchoredUiObject.IsDynamicSize = false;
        }

        public void InitScoreTimer(BattleInitialState battleInitialState, int resultValue, IBattleTimer battleTimer)
        {
            // Missing tourney settings are logged but not fatal: the display is still initialised,
            // with fallback settings built inline.
            if (!battleInitialState.HasTourneySettings)
            {
                Logger.Error("TourneyArenaDecorator.InitScoreTimer no tourneySettings");
            }
            _scoreDisplay.Init(battleInitialState.HasTourneySettings
                    ? battleInitialState.TourneySettings
                    : new BattleInitialState.Types.BattleTourneySettings(new IntRange(50, 100), 10, 30),
                resultValue, battleTimer);
        }
    }
}
