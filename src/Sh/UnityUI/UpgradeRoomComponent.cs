/*
 * Panel for upgrading a room. Init fills the normal price, the build time of the next grade less
 * any feature-based reduction and the diamond price for instant grade, then creates the
 * RoomGradeHelper that performs both actions, so Init must run before any click. Before a normal
 * upgrade that is not restricted, the player may be asked whether to interrupt training or
 * breeding. The answer goes to TryUpgrade, which upgrades only on true.
 */
using UnityEngine;
using UnityEngine.UI;
using Sh.Rooms;
using Sh.Settings;
using static Sh.Settings.LocationFeature.Types;
using Sh.Units;

namespace Sh.UnityUI
{
    public class UpgradeRoomComponent : MonoBehaviour
    {
        [SerializeField]
        private PriceSlotsComponent priceSlotsForceUpgrade;

        [SerializeField]
        private PriceSlotsComponent priceSlotsUpgrade;

        [SerializeField]
        private Text timeOnUpgradeButton;

        [SerializeField]
        private Button _forceButton;

        [SerializeField]
        private Button _upgradeButton;
        
        private RoomBase _room;
        private RoomGradeHelper _helper;
        
        public void Init( RoomBase room )
        {
            _room = room;
            Room currentRoom = room.Room;

            priceSlotsUpgrade.Init( currentRoom.UpgradePrice );

            // The next grade keeps the same id and stack size, with the grade one higher.
            Room nextRoom = DataHelper.GetRoom(currentRoom.Id, currentRoom.Grade + 1, currentRoom.StackSize);

            int integratedTimeReduction = 0;
            if ( Main.Instance.Session.Features.HasFeature( FeatureType.BUILD_TIME_REDUCTION ) )
            {
                var timeReductionFeature = Main.Instance.Session.Features.GetFeature<TimeReductionFeatureIntegrator >( FeatureType.BUILD_TIME_REDUCTION );
                // The reduction is floored to whole seconds, e.g. a build time of 3600 with a
                // factor of 0.25 removes 900 and shows 2700.
                integratedTimeReduction = ( int )Mathf.Floor( nextRoom.BuildTime * timeReductionFeature.GetIntegratedTimeReduction() );
            }
            timeOnUpgradeButton.text = DateUtils.FormatSeconds( nextRoom.BuildTime - integratedTimeReduction, 2 );
            priceSlotsForceUpgrade.Init( Game.Instance.Location.Rooms.GetDiamondsToInstantGrade( room ) );
            _helper = new RoomGradeHelper( room );
        }

        /// <summary>
        /// Returns true as soon as one worker's prompt is shown, so the caller stops and waits for
        /// the callback; rooms other than training rooms never prompt.
        /// </summary>
        private bool TryAskContinueTraining(System.Action<bool> onAskResult )
        {
            if ( _room.Room.Type != Room.Types.Type.TRAINING)
            {
                return false;
            }
            foreach ( Unit unit in _room.GetWorkers() )
            {
                if ( UnitDropper.TryAskContinueTraining( unit, onAskResult, "LID.TrainRoom.Upgrade.Notification" ) )
                {
                    return true;
                }
            }
            return false;
        }

        private bool TryAskContinueBreeding( System.Action< bool > onAskResult )
        {
            if ( _room.Room.Type != Room.Types.Type.LIVING_ROOM )
            {
                return false;
            }
            var livingRoom = _room.GetLivingRoom();
            if ( livingRoom == null )
            {
                return false;
            }

            // Invalid pairs are skipped, and the prompt is made about the pair's female.
            foreach ( var pair in livingRoom.GetBreedersPairs() )
            {
                if ( !pair.IsValid() )
                {
                    continue;
                }
                
                if ( UnitDropper.TryAskContinueBreeding( pair.Female, onAskResult, "LID.LivingRoom.Upgrade.Notification" ) )
                {
                    return true;
                }
            }
            return false;
        }

        private void TryUpgrade( bool result )
        {
            if ( !result )
                return;
            
            _helper.Upgrade();
        }
        
        /// <summary>
        /// When no prompt is shown, or the upgrade is restricted, TryUpgrade(true) runs at once and
        /// the helper handles the attempt.
        /// </summary>
        public void OnUpgradeClick()
        {
            if ( !UpgradeRestricted() )
            {
                if ( TryAskContinueTraining( TryUpgrade ) || TryAskContinueBreeding( TryUpgrade ) )
                    return;
            }

            TryUpgrade( true );
        }

        public void OnInstantGradeClick()
        { 
            _helper.InstantGrade();
        }

        /// <summary>
        /// Only swaps the image material of both buttons for the desaturating one.
        /// </summary>
        public void Disable()
        {
            Material desaturateMaterial = Main.Instance.MaterialsCollection.DesaturateMaterial;
            _forceButton.image.material = desaturateMaterial;
            _upgradeButton.image.material = desaturateMaterial;
        }

        public void SetUpgradeButtonLabel( string label )
        {
            _upgradeButton.GetComponentInChildren<Text>().text = label;
        }

        public bool UpgradeRestricted()
        {
            return _helper.GradeRestricted();
        }
    }
}
