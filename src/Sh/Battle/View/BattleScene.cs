/*
 * Wraps the battle scene's root objects and background, and drives setup for each battle.
 * Construction fits the camera once. Each Init refits the camera, fills the prisoner cage from the
 * travel point's PvE rewards, re-initialises the background scroller and, for tourney battles,
 * sets up the arena score timer. SetBattlegroundShifted affects the background only if called
 * before Init. OnBattleFinished opens the cage only on a win, and Clear removes the prisoners.
 */
using System.Linq;
using Sh.Battle.DisplayController;
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;

namespace Sh.Battle.View
{
    public class BattleScene
    {
        public GameObject RootObject { get; private set; }
        public Transform BackgroundTransform { get; private set; }
        private readonly GameObject[] _rootObjects;
        private readonly BattleCageWithPrisoners _cageWithPrisoners;
        private readonly BattleCamera _camera;
        
        private TourneyArenaDecorator _tourneyDecorator;

        private bool _shiftBattleground;

        public BattleScene(GameObject rootObject, Transform backgroundTransform, GameObject[] rootObjects)
        {
            RootObject = rootObject;
            BackgroundTransform = backgroundTransform;
            _rootObjects = rootObjects;
            
            _cageWithPrisoners = new BattleCageWithPrisoners();
            _camera = new BattleCamera();
            _camera.CorrectPointOfViewAndPosition();
        }
        
        private GameObject FindObjectByName(string objectName)
        {
            // Takes the first non-null root whose name contains the text, so a root named
            // Battle_Background_01 would also match Battle_Background.
            return _rootObjects.FirstOrDefault(item => item != null && item.name.Contains(objectName));
        }

        public void Init(BattleInitialState initialState, IBattleTimer timer, OpponentChanges attackerChanges)
        {
            _camera.CorrectPointOfViewAndPosition();
            
            // A travel point without rewards gets an empty list, which leaves the cage hidden.
            var travelRewardsList = Main.Instance.Session.TravelMap.PvE.HasRewardsForPoint(initialState.TravelPointId)
                ? Main.Instance.Session.TravelMap.PvE.GetRewardsForPoint(initialState.TravelPointId)
                : new System.Collections.Generic.List<Reward>();
            _cageWithPrisoners.Init(travelRewardsList);
            
            InitBattleGroundController();
            
            if (initialState.BattleType == BattleType.TOURNEY_BATTLE_TYPE)
            {
                ShowTourneyArenaDecorations(initialState, attackerChanges, timer);
            }  
        }

        public void SetBattlegroundShifted(bool shifted)
        {
            _shiftBattleground = shifted;
        }

        private void InitBattleGroundController()
        {
            // The controller is added once and reused, so repeated Init calls re-lay the same
            // pieces and reset to zone 0.
            var battleGroundController = BackgroundTransform.gameObject.GetComponent<BattleGroundController>();

            if (battleGroundController == null)
            {
                battleGroundController = BackgroundTransform.gameObject.AddComponent<BattleGroundController>();
            }

            battleGroundController.Init(_shiftBattleground);
            battleGroundController.SetZoneNum(0);
        }

        private void ShowTourneyArenaDecorations(BattleInitialState initialState, OpponentChanges attackerChanges, IBattleTimer timer)
        {
            // The decorator is created on the first tourney battle and kept for later ones.
            if (_tourneyDecorator == null)
            {
                _tourneyDecorator = new TourneyArenaDecorator(FindObjectByName("Battle_Background"));
            }
            
            // When there are no attacker changes, the score counts as 0.
            _tourneyDecorator.InitScoreTimer(initialState, attackerChanges?.TourneyScore ?? 0, timer);
        }

        public void Clear()
        {
            _cageWithPrisoners.Clear();
        }

        public void OnBattleFinished(bool win)
        {
            if (win)
                _cageWithPrisoners.Open();
        }
    }
}
