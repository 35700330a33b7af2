/*
 * Drives the booted game's travel map and events from the castle's main screen: zone and point
 * clicks through the battle map's view controller, PvP opponent info and scouting, the tourney,
 * crusade, coop, portal, festival zone, random events, planned server stops and offline unit
 * generation. Each test calls the handlers the map and dialog buttons call, steps frames or waits
 * with StepUntil for the server's answer, and asserts on session state, shown dialogs and
 * messages. The constructor first waits for the festival zones' state. Tests that open the map or
 * a dialog end with BackToCastle.
 */
using System.Collections.Generic;
using System.Linq;
using GameServer;
using Sh;
using Sh.LocationState;
using Sh.ServerInteraction;
using Sh.UI.BattleMap;
using Sh.UnityUI.Screens;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    /// <summary>
    /// The events and map jobs in the booted game, each from the castle's main screen and back:
    /// the travel map's zones and points, PvP points, the tourney, the portal, the festival and
    /// the random event, the offline generators.
    /// </summary>
    [Collection(BootedGame.Name)]
    public class EventsJobTests
    {
        /// <summary>
        /// The shared game from the BootedGame collection, used to step frames, wait on conditions
        /// and go back to the castle.
        /// </summary>
        private readonly BootedGame _game;

        public EventsJobTests(BootedGame game)
        {
            _game = game;
            // The states the server sends with the location follow the boot.
            _game.StepUntil(() => Main.Instance.Session.TravelMap.FestivalZones.HasActive(), 100);
        }

        /// <summary>
        /// The location's battle-map view controller, whose click handlers the map's taps call;
        /// tests call these handlers directly.
        /// </summary>
        private static Sh.BattleMap.BattleMapViewController MapClicks
        {
            get { return Sh.Game.Instance.Location.BattleMapViews; }
        }

        private static List<string> PointViews()
        {
            // Names of the active TravelPointView objects that start with TravelPoint, sorted, so
            // the points a zone shows compare as a fixed list such as TravelPoint400,
            // TravelPoint401.
            return Object.FindObjectsOfType(typeof(TravelPointView), false).Select(view => view.name).Where(name => name.StartsWith("TravelPoint"))
                .OrderBy(name => name).ToList();
        }

        [Fact]
        public void TravelMap_ZoneClickShowsItsPoints_UnknownZoneIsRefused()
        {
            // ToBattle on the main screen, then a tap on the PvP zone of the global map.
            Main.Instance.ScreenManager.GetScreen<MainScreen>().GetContextButton(Sh.UnityUI.ButtonType.ToBattle).Value.button.onClick.Invoke();
            _game.Step(15);
            // The PvP zone's collider is picked by its name, Collider_0 followed by the zone id,
            // and clicked with fresh pointer data from the current event system.
            Object.FindObjectOfType<Sh.BattleMap.GlobalMapView>().zoneColliders.Single(zone => zone.name == "Collider_0" + GameResources.PvpZoneId)
                .OnPointerClick(new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current));
            _game.Step(5);
            Assert.True(Main.Instance.ScreenManager.IsCurrentScreen<BattleMapScreen>());
            // The battle map screen is current and shows just the PvP zone's two points.
            Assert.Equal(new[] { "TravelPoint400", "TravelPoint401" }, PointViews());

            // A click on an id the test treats as no zone is refused, and the points shown stay
            // those of the PvP zone.
            MapClicks.OnZoneClicked(9999);
            _game.Step(5);
            Assert.Equal(new[] { "TravelPoint400", "TravelPoint401" }, PointViews());
            _game.BackToCastle();
        }

        [Fact]
        public void PvpPoint_TapShowsItsOpponent_ScoutVisitsItsCastle_ChangeBringsAnother()
        {
            var infos = new List<PvpPointInfoResponse>();
            // Collects each opponent-info answer the battle map screen raises. The finally block
            // removes it, so answers after the test do not reach this list.
            BattleMapScreen.InfoResponseGotDelegate got = (zone, info) => infos.Add(info);
            BattleMapScreen.PvpPointInfoResponseGot += got;
            try
            {
                MapClicks.OnZoneClicked(GameResources.PvpZoneId);
                _game.Step(5);
                // The opponent's name is read from the session's PvP point before the tap, so the
                // answer can be matched against it.
                string opponent = Main.Instance.Session.TravelMap.PvP.GetPvpPointByTravelPointId(GameResources.PvpPointIds[0]).Opponent.Character.Name;
                // Tapping the first point requests its opponent's info, and the first answer must
                // name that opponent.
                Main.Instance.ScreenManager.GetScreen<BattleMapScreen>().OnPointClicked(DataHelper.TravelMap.GetTravelPointById(GameResources.PvpPointIds[0]));
                Assert.True(_game.StepUntil(() => infos.Count > 0, 60));
                Assert.Equal(opponent, infos[0].PvpPointInfo.CharacterWithClanInfo.Character.Name);

                // The tooltip, showing its point, is handed the other point's answer as from the
                // festival zone: it keeps its own point and zone.
                var tooltip = (Sh.PvpTravelPointTooltip) Object.FindObjectsOfType(typeof(Sh.PvpTravelPointTooltip), false).Single();
                // The second point's info is requested directly, so its answer is the second one
                // in infos.
                Sh.ServerInteraction.Commands.TravelMapCommand.SendOpponentInfoRequest(GameResources.PvpPointIds[1]);
                Assert.True(_game.StepUntil(() => infos.Count > 1, 60));
                tooltip.RefreshInfo(infos[1], GameResources.FestivalZoneId);

                // The tooltip's scout button: the opponent's castle, then home again, to the map of
                // the point's zone.
                tooltip.OnPvpVisitClicked();
                // Scouting loads the opponent's location. The test waits up to 600 frames for the
                // scene to be ready and the location to be a ScoutedLocation, whose owner is the
                // opponent.
                Assert.True(_game.StepUntil(() => Main.Instance.SceneController.IsGameInitComplete && Sh.Game.Instance.Location is ScoutedLocation, 600));
                Assert.Equal(opponent, Sh.Game.Instance.Location.Owner.Name);
                Main.Instance.ScreenManager.GetScreen<ScoutScreen>().HandleGoHome();
                // Going home reloads our own normal location. The map then shows the PvP zone's
                // points again, because the tooltip kept its own zone.
                Assert.True(_game.StepUntil(() => Main.Instance.SceneController.IsGameInitComplete && Sh.Game.IsOurNormalLocation(), 600));
                _game.Step(10);
                Assert.Equal(new[] { "TravelPoint400", "TravelPoint401" }, PointViews());

                // Asks for another opponent on the first point; within 60 frames the point's
                // opponent has a different name.
                Main.Instance.Session.TravelMap.ChangePvpOpponent(GameResources.PvpPointIds[0]);
                Assert.True(_game.StepUntil(() => Main.Instance.Session.TravelMap.PvP.GetPvpPointByTravelPointId(GameResources.PvpPointIds[0]).Opponent.Character.Name != opponent, 60));
            }
            finally
            {
                BattleMapScreen.PvpPointInfoResponseGot -= got;
                // In finally, so a failed assert still returns to the castle.
                _game.BackToCastle();
            }
        }

        [Fact]
        public void PvpOpponentChange_ItsShortfallBeyondTheStorage_IsRefusedAsStorageFullWithoutABuyDialog()
        {
            _game.BackToCastle();
            // The scout screen's price check, on a price of more gold than the storages hold.
            var gold = Sh.Settings.ResourceType.GOLD;
            // One more gold than the storages can hold, for example 5001 when the maximum is 5000.
            var price = new ResourcesCollection(gold, Sh.Game.Instance.Location.OurResources.Max[gold] + 1);
            // The check fails, and the storage-full message shows instead of a buy-for-resource
            // dialog.
            Assert.False(Sh.Checkers.ComplexChecker.CheckAndShowDialog(Sh.Checkers.CheckerCaseFactory.CreateForChangePvpOpponent(price), () => { }));
            _game.Step(5);
            Assert.Contains("LID.Items.Sell.Failed.StorageFull", BootedGame.Messages());
            Assert.False(Main.Instance.GuiManager.HasDialog<Sh.UI.BuyForResourceDialog>());
            _game.BackToCastle();
        }

        [Fact]
        public void Tourney_OpensFromTheMap_PlayerJoinsAndLeaves()
        {
            var tourney = Main.Instance.Session.TourneyManager;
            // The map's tourney handler opens the tourney dialog.
            MapClicks.OnTourneyClicked();
            _game.Step(5);
            Assert.True(Main.Instance.GuiManager.HasDialog<Sh.UnityUI.Dialogs.Tourney.TourneyDialog>());

            // Precondition: no tourney is running. IsType returns the state as its own type.
            var noTourney = Assert.IsType<Sh.Tourney.States.TourneyStateNoTourney>(tourney.GetState());
            // A free start with an empty unit list; within 60 frames the state becomes waiting for
            // start.
            noTourney.TryStartTourney(TourneyParticipationType.FREE, new List<int>());
            Assert.True(_game.StepUntil(() => tourney.GetState() is Sh.Tourney.States.TourneyStateWaitingForStart, 60));
            var waiting = (Sh.Tourney.States.TourneyStateWaitingForStart) tourney.GetState();
            Assert.True(waiting.IsFreeParticipation());
            // The joined tourney has room left: fewer players than its maximum.
            Assert.True(waiting.GetPlayersCount() < waiting.GetMaxPlayersCount());

            // Leaving returns the manager to the no-tourney state within 60 frames.
            waiting.LeaveTourney();
            Assert.True(_game.StepUntil(() => tourney.GetState() is Sh.Tourney.States.TourneyStateNoTourney, 60));
            _game.BackToCastle();
        }

        [Fact]
        public void Crusade_OpensFromTheMap_PlayerSetsOutAndReturns()
        {
            MapClicks.OnCrusadeShipClicked();
            _game.Step(5);
            Assert.True(Main.Instance.GuiManager.HasDialog<Sh.UnityUI.CrusadeDialog>());

            // Start on the dialog's page, Fill automatically and Send on the squad dialog: the
            // crusade's scene shows its own dialog, the castle's are closed.
            Object.FindObjectOfType<Sh.UnityUI.Dialogs.Crusade.Pages.CrusadePageDefault>().StartCrusade();
            _game.Step(5);
            // The squad dialog that StartCrusade opened.
            var squadDialog = BootedGame.Dialog<Sh.UnityUI.Dialogs.Crusade.CreateSquad.CreateCrusadeSquadDialog>();
            squadDialog.GetComponentInChildren<Sh.UnityUI.Dialogs.Crusade.CreateSquad.CrusadeUnitsPage>(true).OnAutomaticallyFillButtonClicked();
            squadDialog.OnSendSquadButtonClicked();
            // Sh.Game.IsInCrusade is passed as the condition, with up to 300 frames to start.
            Assert.True(_game.StepUntil(Sh.Game.IsInCrusade, 300));
            Assert.False(Main.Instance.GuiManager.HasDialog<Sh.UnityUI.CrusadeDialog>());
            Assert.True(Main.Instance.Session.CrusadeManager.HasActive);
            // The active crusade has GameResources.CrusadeOpponents enemies.
            Assert.Equal(GameResources.CrusadeOpponents, Main.Instance.Session.CrusadeManager.Active.Enemies.Count);

            // Returning reloads the normal location; the test waits up to 600 frames for it and
            // for the crusade flag to clear.
            Main.Instance.Session.CrusadeManager.Active.ReturnToLocation();
            Assert.True(_game.StepUntil(() => Main.Instance.SceneController.IsGameInitComplete && Sh.Game.IsOurNormalLocation() && !Sh.Game.IsInCrusade(), 600));
            _game.BackToCastle();
        }

        [Fact]
        public void Coop_OpensFromTheMap_RandomPartnerStartsIt_PlayerIsReadyOnAPoint()
        {
            var coop = Main.Instance.Session.Coop;
            MapClicks.OnCoopZoneClicked();
            _game.Step(5);
            Assert.True(Main.Instance.GuiManager.HasDialog<Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.CoopDialog>());
            // Start on the start page, Submit on the squad dialog (Yes to a squad not full), then
            // a random partner on the page of the partner's kind.
            Object.FindObjectOfType<Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.PageViews.CoopDialogPageViewStart>().OnStartButtonClicked();
            _game.Step(5);
            // The coop squad dialog's private submit button.
            BootedGame.Field<UnityEngine.UI.Button>(BootedGame.Dialog<Sh.UnityUI.Dialogs.Coop.CoopCreateSquadDialog>(), "_submitButton").onClick.Invoke();
            _game.Step(5);
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<Sh.UnityUI.SimpleDialog>(dialog => dialog.OnYesButton());
            _game.Step(10);
            Object.FindObjectOfType<Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.Views.CoopDialogPageViewSelectParticipateType>().StartWithRandom();
            // With a random partner, the coop battle map turns active within 90 frames.
            Assert.True(_game.StepUntil(() => coop.BattleMap.IsActive(), 90));
            Main.Instance.GuiManager.CloseActiveDialogs();
            // With the dialogs closed, the coop zone's click now enters the coop battle-map state.
            MapClicks.OnCoopZoneClicked();
            _game.Step(5);
            Assert.True(MainStateCoopBattleMap.IsActive());

            // The first coop point of the settings. Selecting it and toggling its ready state each
            // wait up to 60 frames for the change.
            var point = coop.BattleMap.GetPoints().GetPoint(GameResources.CoopPointIds[0]);
            coop.BattleMap.SelectPoint(point, null);
            Assert.True(_game.StepUntil(() => coop.BattleMap.GetPoints().GetSelected() == point, 60));
            coop.BattleMap.TogglePointReadyState(point, null);
            // Ready is held per participant, so it is checked for the local one.
            Assert.True(_game.StepUntil(() => coop.BattleMap.GetPoints().IsReady(point, coop.BattleMap.GetParticipants().GetLocal()), 60));

            // Finish ends the coop battle map within 60 frames.
            coop.BattleMap.Finish();
            Assert.True(_game.StepUntil(() => !coop.BattleMap.IsActive(), 60));
            _game.BackToCastle();
        }

        [Fact]
        public void CoopModifierInfo_TheNameIsItsTitle_BuffOrDebuffItsShortDescription()
        {
            // The dialog is shown without a coop. SetName fills the title label and
            // SetShortDescription the short-description label.
            var dialog = Main.Instance.GuiManager.ShowDialog<Sh.UnityUI.Dialogs.Coop.BattleMap.CoopChooseModifierInfoDialog>();
            dialog.SetName("Storm");
            dialog.SetShortDescription("Buff");
            Assert.Equal("Storm", BootedGame.Field<UnityEngine.UI.Text>(dialog, "_titleLabel").text);
            Assert.Equal("Buff", BootedGame.Field<UnityEngine.UI.Text>(dialog, "_shortDescriptionLabel").text);
            _game.BackToCastle();
        }

        [Fact]
        public void Coop_StoppedByAPlannedServerStop_IsOnAgainOnceTheServerPostponesTheStop()
        {
            // The server plans its stop for now, so the battles' cutoff has passed, then moves it a day on.
            ServerPlannedStopCommand.Process(new BaseResponse(BaseResponse.Types.Type.SERVER_STOP_PLANNED, 0)
                .SetExtension(ServerStopPlannedResponse.Cmd, new ServerStopPlannedResponse(GameTime.ServerTime)));
            // Coop must turn disabled once a stop is planned for the current server time.
            _game.WaitFor(() => Main.Instance.Session.Coop.IsDisabled(), 5);
            ServerPlannedStopCommand.Process(new BaseResponse(BaseResponse.Types.Type.SERVER_STOP_PLANNED, 0)
                .SetExtension(ServerStopPlannedResponse.Cmd, new ServerStopPlannedResponse(GameTime.ServerTime + 86400)));
            // Five frames after the later plan, coop is on again.
            _game.Step(5);
            Assert.False(Main.Instance.Session.Coop.IsDisabled());
            _game.BackToCastle();
        }

        [Fact]
        public void Portal_OpensFromTheMap_ItsShopButtonShowsItsShopPage()
        {
            MapClicks.OnPortalClicked();
            _game.Step(5);
            var dialog = BootedGame.Dialog<Sh.UnityUI.Portal.PortalDialog>();
            Assert.NotNull(dialog);
            // The shop button switches the dialog's private _currentContent to the shop page.
            dialog.OnShopClicked();
            _game.Step(5);
            Assert.IsType<Sh.UnityUI.Portal.PortalDialogContentPageShop>(BootedGame.Field<Sh.UnityUI.Portal.BasePortalDialogContent>(dialog, "_currentContent"));
            _game.BackToCastle();
        }

        [Fact]
        public void Festival_ZoneShowsItsMap_ItsShopIsAnOffer()
        {
            // The festival zone must already be active.
            Assert.True(Main.Instance.Session.TravelMap.FestivalZones.IsZoneActive(GameResources.FestivalZoneId));
            MapClicks.OnFestivalZoneClicked();
            _game.Step(5);
            // The festival zone shows its own two points, unlike the PvP zone's 400 and 401.
            Assert.Equal(new[] { "TravelPoint402", "TravelPoint403" }, PointViews());
            _game.BackToCastle();

            // Back at the castle, the dialog's offers include the festival's shop-like offer.
            Assert.Contains(Main.Instance.Session.Offers.GetOffersForDialog(), offer => offer is Sh.Festivals.FestivalShopLikeOffer);
        }

        [Fact]
        public void RandomEvent_ComesToTheIdleCastle_TheRoomsWorkersResolveIt_ARoomWithoutWorkersRefuses()
        {
            _game.BackToCastle();
            var events = Sh.Game.Instance.Location.RandomEventsManager;
            // The player leaves the castle idle: the server's random event comes with its pings (the
            // game pings after 15 s without a command, so two pings take over 30 s; up to a minute).
            Assert.True(_game.StepUntil(() => !events.Empty, 6000), "the server's random event");
            // Rooms that carry a RoomEventController have the event. One with workers and one
            // without must be among them, or First throws.
            var rooms = Sh.Game.Instance.Location.Rooms.Where(room => room.GetComponent<Sh.Rooms.RoomEventController>() != null).ToList();
            Sh.Rooms.RoomBase worked = rooms.First(room => room.GetWorkers().Any()), empty = rooms.First(room => !room.GetWorkers().Any());

            // The event's icon on a room without workers: the game's message, the event stays.
            empty.GetComponent<Sh.Rooms.RoomEventController>().OnEventIconClick();
            _game.Step(10);
            Assert.Contains("LID.RandomEvents.NoWorkersForEventResolution", BootedGame.Messages());
            // The controller stays on the room without workers, so its event is still there.
            Assert.NotNull(empty.GetComponent<Sh.Rooms.RoomEventController>());

            // On the room with workers: they fight it off.
            worked.GetComponent<Sh.Rooms.RoomEventController>().OnEventIconClick();
            // The controller leaves the room once the event is resolved; the test waits up to 600
            // frames.
            Assert.True(_game.StepUntil(() => worked.GetComponent<Sh.Rooms.RoomEventController>() == null, 600), "the room's workers resolved the event");
        }

        [Fact]
        public void Tourney_PaidStartWhileTheNextIsFree_IsRefusedWithoutARequest()
        {
            var noTourney = Assert.IsType<Sh.Tourney.States.TourneyStateNoTourney>(Main.Instance.Session.TourneyManager.GetState());
            // Precondition: no tourney is running and the next one is free.
            Assert.True(noTourney.NextTourneyIsFree());

            // A food-paid start while the free one is due is refused in the client. No request
            // waits for an answer, and ten frames later the state is the same object.
            noTourney.TryStartTourney(TourneyParticipationType.FOOD, new List<int>());
            Assert.False(noTourney.IsWaitingForResponse());
            _game.Step(10);
            Assert.Same(noTourney, Main.Instance.Session.TourneyManager.GetState());
        }

        [Fact]
        public void PvpAttack_OnAPointWithNoPlayer_FailsAndThePlayerIsTold()
        {
            BaseResponse answer = null;
            // The attack the scout screen sends, on a PvE point of the settings.
            Sh.Battle.BattleCommands.TravelPointRequest(GameResources.FestivalPointIds[0], BattleTaskType.Pvp, response => answer = response, error => { });
            Assert.True(_game.StepUntil(() => answer != null, 60));
            // The server answers ATTACK_FAILED, and the fail dialog shows.
            Assert.Equal(BaseResponse.Types.Type.ATTACK_FAILED, answer.Type);
            Assert.True(Main.Instance.GuiManager.HasDialog<Sh.UnityUI.Dialogs.PvpFailDialog>());
            // The modal dialog closes by its button.
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<Sh.UnityUI.Dialogs.PvpFailDialog>(dialog => dialog.OnClick());
            _game.Step(10);
            Assert.False(Main.Instance.GuiManager.HasDialog<Sh.UnityUI.Dialogs.PvpFailDialog>());
            _game.BackToCastle();
        }

        [Fact]
        public void CrusadeAndPortal_WhileOff_DoNotOpen_AndOpenOnceTheServerSaysOn()
        {
            var crusade = Main.Instance.Session.CrusadeManager;
            var portal = Main.Instance.Session.TravelMap.Portal;
            // The crusade's state is replaced with a short state built here, which the test
            // expects to leave crusade off.
            crusade.ProcessShortState(new CrusadeShortStateResponse(new CrusadeShortState(1, 0, false, false, CrusadePeriodState.DefaultInstance, 1, 1, null, null, null, null, null, null)));
            // A portal that closed a period ago.
            int closed = GameTime.ServerTime - GameResources.PortalOpenPeriod;
            // The portal's state is built around that past time, so the portal is not available by
            // time.
            portal.InitWithResponse(new PortalResponse(closed, new PortalResponse.Types.Progress(0, 100), closed + 1, 0, 1f, null, null, null, null, 1, PortalShopEntry.DefaultInstance));
            MapClicks.OnCrusadeShipClicked();
            MapClicks.OnPortalClicked();
            _game.Step(5);
            // Neither click opens a dialog while crusade and portal are off.
            Assert.False(Main.Instance.GuiManager.HasDialog<Sh.UnityUI.CrusadeDialog>());
            Assert.False(Main.Instance.GuiManager.HasDialog<Sh.UnityUI.Portal.PortalDialog>());

            // Fresh states are asked from the server. Within 60 frames crusade is enabled and the
            // portal is available, and the portal's click then opens its dialog.
            crusade.UpdateShortState();
            PortalCommands.SendGetPortalState();
            Assert.True(_game.StepUntil(() => crusade.IsEnabled && portal.IsAvailableByTime(), 60));
            MapClicks.OnPortalClicked();
            _game.Step(5);
            Assert.True(Main.Instance.GuiManager.HasDialog<Sh.UnityUI.Portal.PortalDialog>());
            _game.BackToCastle();
        }

        [Fact]
        public void Offline_TheGeneratorsMakeUnitsFromTheSettings()
        {
            // Each generated-unit kind listed in the unit settings.
            foreach (Sh.Settings.GeneratedUnit kind in DataHelper.GetUnitsSettings().GeneratedUnitsList)
            {
                // One offline unit per kind, with its sex chosen by RandomizeSex for that kind.
                UnitEntry unit = Sh.ServerInteraction.OfflineMode.OfflineUnitGenerator.Generate(kind, false, true,
                    Sh.ServerInteraction.OfflineMode.OfflineUnitGenerator.RandomizeSex(kind));
                // Every stat but health must fall within its settings range, ends included as
                // Assert.InRange checks: a range of 5 to 10 accepts both 5 and 10.
                foreach (Sh.Settings.StatInterval stat in kind.StatsList.Where(stat => stat.Stat != Sh.Settings.UnitStat.HEALTH))
                {
                    // Single fails the test unless the unit's base stats hold exactly one entry of
                    // this stat.
                    float value = unit.BaseStatsList.Single(entry => entry.Type == stat.Stat).Value;
                    Assert.InRange(value, stat.Range.ValueRange.Min, stat.Range.ValueRange.Max);
                }
            }
        }
    }
}
