using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using GameServer;
using Scripts.UnityUI.Dialogs.RateMe;
using Sh;
using Sh.Battle;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Invasions;
using Sh.UnityUI.Screens;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The battle part's jobs from the booted game: PvE points of the travel map attacked and their
    /// battles played to the end screen, the attack log and a replay, the arsenal's defence screen,
    /// the invasion and the attacks on the castle. Each leaves the game on the castle's main screen.
    /// </summary>
    [Collection(BootedGame.Name)]
    public class BattleJobTests
    {
        private const int BattleFrames = 30 * 120;
        private readonly BootedGame _game;

        public BattleJobTests(BootedGame game)
        {
            _game = game;
        }

        private static void Press(ButtonType type)
        {
            Sh.Game.Instance.GetMainScreen().GetContextButton(type).Value.button.onClick.Invoke();
        }

        private static BattleEndScreen EndScreen()
        {
            return Main.Instance.ScreenManager.IsCurrentScreen<BattleEndScreen>() ? Main.Instance.ScreenManager.GetScreen<BattleEndScreen>() : null;
        }

        /// <summary>
        /// The player attacks a PvE point of the default zone, past the warnings of the squad.
        /// </summary>
        internal void Attack(int pointId)
        {
            _game.PressAttack(pointId);
            _game.AnswerWarningsYes();
        }

        /// <summary>
        /// The server's time when the last battle's end screen showed.
        /// </summary>
        private int _endedAt;

        /// <summary>
        /// Plays the battle begun to its end screen (shown once the server accepted its result),
        /// presses "back" and waits for the castle.
        /// </summary>
        internal BattleResult PlayToTheEnd()
        {
            Assert.True(_game.StepUntil(() => EndScreen() != null, BattleFrames), "the battle ends on its end screen");
            _endedAt = GameTime.ServerTime;
            BattleResult result = Main.Instance.Session.LastBattleResult.Get();
            EndScreen().BackClicked();
            Assert.True(_game.StepUntil(() => !Main.Instance.BattleState.IsInBattle() && Main.Instance.SceneController.IsGameInitComplete
                && Sh.Game.IsOurNormalLocation(), BattleFrames), "back in the castle");
            // After the first won battle the game asks the player to rate it: later.
            if (_game.StepUntil(() => BootedGame.Dialog<RateMeDialog>() != null, 30))
            {
                BootedGame.Dialog<RateMeDialog>().OnDelayClicked();
                _game.Step(10);
            }
            return result;
        }

        [Fact]
        public void TwoPvePointsAreFoughtAndTheirResultsAccepted()
        {
            // With the barracks emptied, the attack is refused with the reason and sends nothing.
            var barracks = Sh.Game.Instance.Location.Rooms.GetRoomByType(Room.Types.Type.BARRACKS).GetWorkers();
            Func<int> fighters = () => Sh.Game.Instance.Location.Units.Count(unit => unit.GetWorker() != null && unit.GetWorker().CurrentWorkingRoom == barracks);
            Assert.True(_game.StepUntil(() => fighters() > 0 && barracks.Count() == fighters(), 300), "the fighters are in the barracks");
            var units = barracks.ToList();
            units.ForEach(unit => barracks.Remove(unit));
            Attack(BootedGame.FarmPoint());
            // The message shows once those before it have.
            _game.StepUntil(() => BootedGame.Messages().Contains("LID.Barracks.GoToBattleFailed.NoWorkers"), 300);
            units.ForEach(barracks.Add);
            Assert.Contains("LID.Barracks.GoToBattleFailed.NoWorkers", BootedGame.Messages());
            Assert.False(Main.Instance.BattleState.IsInBattle());
            Assert.Null(BootedGame.Dialog<TravelInfoDialog>());

            // The weak point until it is won (then passed), and the strong one.
            for (int battle = 0; battle < 2; battle++)
            {
                int pointId = BootedGame.FarmPoint();
                string before = Castle();
                int food = Resource(ResourceType.FOOD), gold = Resource(ResourceType.GOLD);
                Attack(pointId);
                BattleResult result = PlayToTheEnd();
                Assert.Equal(pointId, result.InitialState.TravelPointId);
                Assert.Equal(GameResources.MobsOfPoint(pointId).Length, result.InitialState.ObjectsList.Count(o => o.Side == Side.SIDE_DEFENDER));
                Assert.Equal(Sh.Game.Id, result.AttackersChangesList.Single().OpponentId);
                // The castle's fighters beat the weak point's one mob of 6 health; a win brings the
                // point's reward.
                Assert.True(pointId != GameResources.WeakPointId || result.Result == BattleResultType.WIN);
                Assert.Equal(result.Result == BattleResultType.WIN, result.AttackersChangesList.Single().RewardsList.Count > 0);

                // The castle loaded anew after the battle is the one the player left (rooms, units
                // and their items, the storage), less the travel's food, with the reward won; the
                // units that fought have the health the battle left them (its last turn tells),
                // healing since.
                Assert.Equal(before, Castle());
                Assert.Equal(food - DataHelper.TravelMap.GetTravelPointById(pointId).FoodPrice, Resource(ResourceType.FOOD));
                Assert.Equal(gold + result.AttackersChangesList.Single().RewardsList.Where(reward => reward.Type == Reward.Types.Type.RESOURCES_REWARD)
                    .SelectMany(reward => reward.GetExtension(ResourcesReward.Ext).Resources.ValuesList).Where(value => value.Type == ResourceType.GOLD).Sum(value => value.Value), Resource(ResourceType.GOLD));
                var healths = result.TurnsList.Last().Action.GetExtension(BattleResultAction.Ext).UnitsHealthList.Where(health => health.BattleSide == Side.SIDE_ATTACKER).ToList();
                Assert.NotEmpty(healths);
                foreach (var left in healths)
                {
                    var stats = Sh.Game.Instance.Location.Units.GetUnitById(result.InitialState.ObjectsList.Single(o => o.Id == left.Id).Unit.SourceId).GetStats();
                    int health = stats.GetCurrent(UnitStat.HEALTH).ExactInt(), full = stats.GetBaseWithModifiers(UnitStat.HEALTH).ExactInt();
                    Assert.InRange(health, Math.Min(left.Value, full), Math.Min(full, left.Value + GameResources.CastleHealPerSecond * (GameTime.ServerTime - _endedAt + 1)));
                }
            }
        }

        private static int Resource(ResourceType type)
        {
            return Sh.Game.Instance.Location.OurResources.Current[type];
        }

        /// <summary>
        /// The castle as the game shows it: its rooms, its units (where they work, what they wear,
        /// their stats) and its storage.
        /// </summary>
        private static string Castle()
        {
            var location = Sh.Game.Instance.Location;
            return string.Join("; ", location.Rooms.Select(room => room.Id + " " + room.Room.Id + " g" + room.Room.Grade + " s" + room.Room.StackSize + " at " + room.transform.position
                    + (room.IsUnderConstruction() ? " building" : string.Empty)).OrderBy(line => line))
                + " | " + string.Join("; ", location.Units.Select(unit => unit.Id + " " + unit.UnitName + (unit.InQueue ? " at the gate" : " in " + unit.GetWorker().CurrentWorkingRoom?.GetRoom().Id)
                    + " wears " + string.Join(",", unit.GetEquipmentContainer().Select(item => item.Equipment.Id)) + " fighter " + unit.GetStats().GetBase(UnitStat.FIGHTER).ExactInt()).OrderBy(line => line))
                + " | " + string.Join("; ", location.Storage.Select(item => item.Index + " x" + item.Count).OrderBy(line => line));
        }

        [Fact]
        public void TheAttackLogListsABattleFoughtAndReplaysIt()
        {
            Attack(BootedGame.FarmPoint());
            BattleResult fought = PlayToTheEnd();

            Press(ButtonType.AttackLog);
            Assert.True(_game.StepUntil(() => BootedGame.Dialog<AttackLogDialog>() != null, 100));
            // The player picks the attacks tab.
            BootedGame.Dialog<AttackLogDialog>().SelectTab(AttackLogPageType.Attack);
            AttackLogPanel panel = null;
            Assert.True(_game.StepUntil(() => (panel = UnityEngine.Object.FindObjectsOfType(typeof(AttackLogPanel), false).Cast<AttackLogPanel>()
                .Where(candidate => candidate.Data != null && candidate.Data.BattleEntry.Attacker.Character.Id == Sh.Game.Id)
                .OrderByDescending(candidate => candidate.Data.BattleEntry.ReplayId).FirstOrDefault()) != null, 100), "the attack log lists the player's attacks");
            Assert.Equal(fought.Result, panel.Data.BattleEntry.Result);
            Assert.Equal(BattleType.PVE_BATTLE_TYPE, panel.Data.BattleEntry.BattleType);

            panel.OnClickReplay();
            Assert.True(_game.StepUntil(() => Main.Instance.BattleState.IsInBattle(), 300), "the replay is shown");
            Assert.True(Main.Instance.BattleState.IsReplay());
            PlayToTheEnd();

            // A replay the server no longer holds is told of.
            BattleCommands.SendGetReplayWithDefaultErrorMessage(panel.Data.BattleEntry.ReplayId + 1000);
            Assert.True(_game.StepUntil(() => BootedGame.Messages().Contains("LID.AttackLog.Replay.Not.Exists"), 100));
            Assert.False(Main.Instance.BattleState.IsInBattle());
        }

        [Fact]
        public void TheArsenalOpensAndAnInvasionAndAnAttackOnTheCastleArrive()
        {
            var location = Sh.Game.Instance.Location;
            // The player taps the arsenal and its button: the defence screen.
            location.StateManager.SetState(Sh.LocationState.MainStateSelectedRoom.Create(location.Rooms.GetRoomByType(Room.Types.Type.ARSENAL)));
            Press(ButtonType.Arsenal);
            _game.Step(2);
            var arsenal = BootedGame.Dialog<Sh.UnityUI.Defence.ArsenalDialog>();
            Assert.NotNull(arsenal);
            arsenal.Hide(true);
            location.StateManager.SetState(Sh.LocationState.MainStateDefault.Instance);

            // The invasion of the settings came with the location; the map shows its point and its
            // progress.
            Assert.True(_game.StepUntil(() => location.Invasions.HasActive(), 100));
            Assert.Equal(GameResources.InvasionId, location.Invasions.GetCurrentInvasion().InvasionId);
            Assert.Contains(GameResources.InvasionPointId, location.Invasions.GetAvailableInvasionList());
            Main.Instance.Session.TravelMap.ShowInvasions();
            _game.Step(5);
            Assert.IsType<Sh.LocationState.MainStateBattleMap>(location.StateManager.GetState());
            var progress = BootedGame.Dialog<PveActivityProgressDialog>();
            Assert.NotNull(progress);
            progress.Hide(true);
            location.StateManager.SetState(Sh.LocationState.MainStateDefault.Instance);

            // Another player attacks the castle (their PvP battle, begun as the events part's
            // answer begins it, and its result sent from their client): the player is told.
            int rival = Sh.Game.Id + 1000;
            _game.Server.BattleStarted(rival, new BattleInitialState(BattleType.PVP_BATTLE_TYPE, new OpponentInfo(Sh.Game.Id, "Player", 1), null, null,
                null, null, 1, null, null, null, null, null, null, null, null, new List<OpponentInfo> { new OpponentInfo(rival, "Rival", 1) }));
            var request = new BaseRequest(BaseRequest.Types.Type.BATTLE_RESULT, GameTime.ServerTime, 1, "session-" + rival + "-rival", null)
                .SetExtension(BattleResultRequest.Cmd, new BattleResultRequest(new ClientBattleResult(BattleResultType.WIN, null, null, null, null, null, null)));
            using (var client = new HttpClient())
            {
                Assert.True(client.PostAsync(_game.Server.Url, new ByteArrayContent(request.ToByteArray())).Result.IsSuccessStatusCode);
            }
            Assert.True(_game.StepUntil(() => AttackLogCommand.NewDefends.NewDefendsCount == 1, 30 * 20), "the attack arrives with a reply");
            Assert.Equal(rival, AttackLogCommand.NewDefends.GetNewDefends()[0].Attacker.Id);
            Assert.True(_game.StepUntil(() => BootedGame.Dialog<NewDefencesDialog>() != null, 100), "the new defences are shown");
            BootedGame.Dialog<NewDefencesDialog>().OnOkClick();
            _game.Step(2);
        }

#if BATTLETEST
        /// <summary>
        /// The in-game battle tests (dotnet test -p:BattleTest=true): each case's battle comes from
        /// the server's START_CUSTOM_BATTLE and is computed; every case group passes. The runner
        /// keeps its groups and counts to itself (a debug menu shows its report).
        /// </summary>
        [Fact]
        public void TheInGameBattleTestsAllPass()
        {
            var runner = new BattleTest.BattleTestRunner();
            runner.RunTests();
            var groups = BootedGame.Field<System.Collections.IList>(runner, "_testCaseGroup").Cast<object>().ToList();
            Func<string, int> count = name => BootedGame.Field<int>(runner, name);
            Assert.True(_game.StepUntil(() => count("_passedCount") + count("_failedCount") == groups.Count, 30 * 600), "every case group ran");
            Func<object, string, object> property = (group, name) => group.GetType().GetProperty(name).GetValue(group);
            // Each failed group with its first run's reason.
            List<string> failed = groups.Where(group => !(bool) property(group, "IsPassed"))
                .Select(group => property(group, "GroupClassName") + ": " + ((string) property(group, "FailReasons")).Split('\n')[0]).ToList();
            Assert.True(failed.Count == 0, failed.Count + " of " + groups.Count + " groups failed:\n" + string.Join("\n", failed));
        }
#endif
    }
}
