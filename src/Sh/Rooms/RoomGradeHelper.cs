/*
 * Drives the upgrade and speed-up flows for the one room wrapped at construction. Each paid flow
 * builds a checker case and lets ComplexChecker validate it and show any dialog. It then re-checks
 * that the room is still in the location, subtracts the price locally, and either starts an
 * UPGRADE build or completes one at once. Instant grading and forcing also send a server command
 * before finishing construction through the no-check methods, which other code can call directly.
 * Next-grade lookups go through GetNextGrade, which logs an error and yields null when no higher
 * grade exists.
 */
using Sh.Checkers;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;
using Sh.Utils.Log;
using Scripts.UnityUI.Dialogs;
using Sh.ServerInteraction.Commands;
using Sh.ServerInteraction;

namespace Sh.Rooms
{
    public class RoomGradeHelper
    {
        /// <summary>
        /// The room every method works on; it is set once in the constructor and never replaced.
        /// </summary>
        private readonly RoomBase _selectedRoom;

        public RoomGradeHelper( RoomBase room )
        {
            _selectedRoom = room;
        }

        public Room Room
        {
            get { return _selectedRoom.Room; }
        }

        public RoomBase RoomBase
        {
            get { return _selectedRoom; }
        }

        /// <summary>
        /// Starts a timed upgrade. The price is the current grade's UpgradePrice, while the throne
        /// requirement comes from the next grade's id and grade.
        /// </summary>
        public void Upgrade()
        {
            var curRoom = _selectedRoom.Room;
            var nextRoom = GetNextGrade( _selectedRoom );
            var neededThroneLevel = ThroneRoomSettings.GetFirstValidThroneLevelForUpgradeRoom( nextRoom.Id, nextRoom.Grade );
            var checkerCase = CheckerCaseFactory.CreateForUpgradeRoom(
                                        _selectedRoom
                                      , ResourcesCollection.CreateFromData( curRoom.UpgradePrice )
                                      , neededThroneLevel
                                      , () =>
                                        {
                                            GuiFactory.ShowRoomUpgradeDialog( _selectedRoom );
                                        }
            );

            // On a failed check the method stops here; Upgrade itself is handed to the checker as
            // its callback.
            if ( !ComplexChecker.CheckAndShowDialog( checkerCase, Upgrade ) )
            {
                return;
            }

            // The room is looked up again by id after the checks, so nothing is charged or built
            // for a room that is no longer in the location.
            if ( Game.Instance.Location.Rooms.GetRoomById( _selectedRoom.Id ) == null )
            {
                return;
            }

            // Invert turns the price into a negative delta, so DeltaResources subtracts it from
            // our resources.
            Game.Instance.Location.OurResources.DeltaResources( ResourcesCollection.CreateFromData( _selectedRoom.Room.UpgradePrice ).Invert() );
            Game.Instance.Location.Rooms.StartBuild( _selectedRoom, _selectedRoom.Room, null, RoomEntry.Types.BuildType.UPGRADE );

            UpdateUi();
            // The open room dialog is hidden and the room is selected again, so the view shows its
            // new build state.
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<BaseRoomDialog>( ( dialog ) => { dialog.Hide( true ); } );
            Game.Instance.Location.SetState( LocationState.MainStateSelectedRoom.Create( _selectedRoom ) );
        }

        private static void UpdateUi()
        {
            Game.Instance.TryToUpdateStatsOnMainScreen();
        }

        /// <summary>
        /// Finishes an upgrade at once for diamonds. neededResources only feeds the check; only
        /// diamondsNeeded is subtracted.
        /// </summary>
        public void InstantGrade()
        {
            var curRoom = _selectedRoom.Room;
            var nextRoom = GetNextGrade( _selectedRoom );
            var neededThroneLevel = ThroneRoomSettings.GetFirstValidThroneLevelForUpgradeRoom( nextRoom.Id, nextRoom.Grade );
            var diamondsNeeded = Game.Instance.Location.Rooms.GetDiamondsToInstantGrade( _selectedRoom );
            var neededResources = ResourcesCollection.CreateFromData( curRoom.UpgradePrice );
            var checkerCase = CheckerCaseFactory.CreateForInstantUpgradeRoom(
                                        _selectedRoom
                                      , diamondsNeeded
                                      , neededResources
                                      , neededThroneLevel
                                      , () =>
                                        {
                                            GuiFactory.ShowRoomUpgradeDialog( _selectedRoom );
                                        }
            );

            if ( !ComplexChecker.CheckAndShowDialog( checkerCase, InstantGrade ) )
            {
                return;
            }

            if ( Game.Instance.Location.Rooms.GetRoomById( _selectedRoom.Id ) == null )
            {
                return;
            }

            // The server is told the diamond amount before the local deduction and the immediate
            // completion.
            UpgradeRoomCommand.SendInstantGrade( _selectedRoom.Id, diamondsNeeded[ ResourceType.DIAMOND ] );
            Game.Instance.Location.OurResources.DeltaResources( diamondsNeeded.Invert() );

            InstantGradeWithoutChecksAndPayment();
        }

        /// <summary>
        /// Completes the UPGRADE construction at once with no checks, charge or server message;
        /// InstantGrade calls it after paying.
        /// </summary>
        public void InstantGradeWithoutChecksAndPayment()
        {
            Game.Instance.Location.OnConstructionComplete( _selectedRoom, RoomEntry.Types.BuildType.UPGRADE, true );
        }

        /// <summary>
        /// Looks up the same room id and stack size one grade higher; for example, a room at grade
        /// 3 looks for grade 4.
        /// </summary>
        public static Room GetNextGrade( RoomBase room )
        {
            var curRoom = room.Room;
            var nextRoom = DataHelper.GetRoom( curRoom.Id, curRoom.Grade + 1, curRoom.StackSize );
            if ( nextRoom == null )
            {
                Logger.Error( "no new room found" );
            }
            return nextRoom;
        }

        /// <summary>
        /// Speeds up the current build. The diamond price comes from the base seconds left, or is 0
        /// when DataHelper reports forcing as free.
        /// </summary>
        public void ForceBuild( bool withConfirmDialog )
        {
            var buildState = _selectedRoom.GetBuildState();

            // forcing is free if condition is true
            var diamondsFreeForce = DataHelper.IsForceBuildForFree( _selectedRoom ) ? 0 : MoneyUtils.GetDiamondsToForce( buildState.BaseSecondsLeft(), ProcessTimeCost.Types.ProcessType.BUILD_PROCESS );
            // Without a confirm dialog, or when the price is 0, forcing runs at once through
            // OnForce, which still makes its own resource check.
            if ( !withConfirmDialog || diamondsFreeForce == 0 )
            {
                OnForce();
                return;
            }

            var roomSettings = _selectedRoom.Room;
            var confirmDialog = Main.Instance.GuiManager.ShowDialog<BuyForResourceDialog>();
            confirmDialog.InitBuyForResource(
                            Localization.Get( "LID.Rooms.Force.Dialog.Title" )
                          , Localization.Get( "LID.Rooms.Force.Dialog.Description", Localization.Get( roomSettings.Name ), GetForcePrice() )
                          , ResourceType.DIAMOND, GetForcePrice(), OnForce, () => { ForceBuild( withConfirmDialog ); }, () => true );

            // The dialog price is kept current by recomputing GetForcePrice, because the diamond
            // cost depends on the seconds left; IsBuildPerformed is passed along with it.
            confirmDialog.ScheduleUpdatePrice( IsBuildPerformed, () =>
                                               {
                                                   return new System.Collections.Generic.KeyValuePair<ResourceType, int>( ResourceType.DIAMOND, GetForcePrice() );
                                               }, true );
        }

        /// <summary>
        /// Charges for and applies the force. The build state is checked after the resource check
        /// because the build may have ended while a dialog was open, and in that case nothing is
        /// charged.
        /// </summary>
        private void OnForce()
        {
            var productResources = new ResourcesCollection( ResourceType.DIAMOND, GetForcePrice() );
            var checkerCase = CheckerCaseFactory.CreateForHasEnoughResources( productResources, null );
            if ( !ComplexChecker.CheckAndShowDialog( checkerCase, OnForce ) )
            {
                return;
            }

            var buildState = _selectedRoom.GetBuildState();
            if ( !buildState.UnderConstruction() )
            {
                return;
            }

            Game.Instance.Location.OurResources.DeltaResources( productResources.Invert() );

            // The price is computed again here for the server message, using the same rule as
            // GetForcePrice.
            var diamondsFreeForce = DataHelper.IsForceBuildForFree( _selectedRoom ) ? 0 : MoneyUtils.GetDiamondsToForce( buildState.BaseSecondsLeft(), ProcessTimeCost.Types.ProcessType.BUILD_PROCESS );
            UpgradeRoomCommand.SendForce( _selectedRoom, diamondsFreeForce, buildState.BaseSecondsLeft() );

            InstantForceConstructionWithoutChecksAndPayment();
        }

        private bool IsBuildPerformed()
        {
            return _selectedRoom != null && _selectedRoom.IsUnderConstruction();
        }

        private int GetForcePrice()
        {
            var buildState = _selectedRoom.GetBuildState();
            var diamonds = DataHelper.IsForceBuildForFree( _selectedRoom ) ? 0 : MoneyUtils.GetDiamondsToForce( buildState.BaseSecondsLeft(), ProcessTimeCost.Types.ProcessType.BUILD_PROCESS );

            return diamonds;
        }

        /// <summary>
        /// Marks the current build timer complete with no checks and no payment.
        /// </summary>
        public void InstantForceConstructionWithoutChecksAndPayment()
        {
            var buildStateHolder = _selectedRoom.GetBuildState();
            buildStateHolder.OnTimeCompleted( true );
        }

        /// <summary>
        /// Opens the cancel dialog and hands it this helper, so the dialog can reach the room and
        /// its build state.
        /// </summary>
        public void TryCancelGrade()
        {
            var dialog = Main.Instance.GuiManager.ShowDialog<CancelRoomConstructionDialog>();
            dialog.Init( this );
        }

        public BuildStateHolder GetBuildState()
        {
            if ( _selectedRoom == null )
            {
                return null;
            }

            var buildStateHolder = _selectedRoom.GetBuildState();
            return buildStateHolder;
        }

        /// <summary>
        /// True when the room fails the upgrade check for the throne level that its next grade
        /// requires.
        /// </summary>
        public bool GradeRestricted()
        {
            var nextGrade = GetNextGrade( _selectedRoom );
            var neededThroneLevel = ThroneRoomSettings.GetFirstValidThroneLevelForUpgradeRoom( nextGrade.Id, nextGrade.Grade );
            var checker = CheckerCaseFactory.CreateForCanUpgradeRoom( _selectedRoom, neededThroneLevel );
            return !ComplexChecker.Check( checker );
        }

        public bool HasNextGrade()
        {
            return DataHelper.HasNextGrade( _selectedRoom.Room );
        }
    }
}
