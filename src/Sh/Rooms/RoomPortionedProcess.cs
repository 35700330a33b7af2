/*
 * Tracks how much of a room process's base duration is done when real time counts for more through
 * a reduction coefficient from the supplier. Completed work is kept as a base-time duration plus
 * the server time it was last folded in at. RecalculateCompletedPortion converts the real time
 * passed since then into base time and moves the stamp to now. Save and Load exchange that pair as
 * a RoomProcessPortion.
 */
using Sh.ServerInteraction;
using Sh.Utils.Log;
using UnityEngine;
using System;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Rooms
{
    public class RoomPortionedProcess
    {
        /// <summary>
        /// Caps the reduction so that 1 - reduction is at least 0.01, which keeps the division in
        /// CalculateNewPortion finite.
        /// </summary>
        private const double TimeReductionLimit = 0.99;

        /// <summary>
        /// Server time when the completed portion was last updated; CreateFromServer fills it from
        /// FinishTime.
        /// </summary>
        private int _builtPartTimeStamp;
        /// <summary>
        /// Base-time seconds already completed.
        /// </summary>
        private int _builtPartDuration;

        private readonly IDataSupplier _dataSupplier;

        private RoomPortionedProcess( IDataSupplier dataSupplier, int lastTimeStamp, int duration )
        {
            _builtPartDuration = duration;
            _builtPartTimeStamp = lastTimeStamp;

            _dataSupplier = dataSupplier;
        }

        public static RoomPortionedProcess StartFromNow( IDataSupplier dataSupplier )
        {
            return new RoomPortionedProcess( dataSupplier, GameTime.ServerTime, 0 );
        }

        public static RoomPortionedProcess CreateFromServer( IDataSupplier dataSupplier, RoomProcessPortion builtPortion )
        {
            var portionedBuildProcess = new RoomPortionedProcess( dataSupplier, 0, 0 );
            portionedBuildProcess.Load( builtPortion );

            return portionedBuildProcess;
        }

        public void Load( RoomProcessPortion builtPortion )
        {
            _builtPartTimeStamp = builtPortion.FinishTime;
            _builtPartDuration = builtPortion.Duration;
        }

        public RoomProcessPortion Save()
        {
            return new RoomProcessPortion( _builtPartTimeStamp, _builtPartDuration );
        }

        /// <summary>
        /// Folds in the elapsed time at the coefficient current at this call, so calling it before
        /// the coefficient changes keeps earlier time at the earlier rate.
        /// </summary>
        public void RecalculateCompletedPortion()
        {
            _builtPartDuration += CalculateNewPortion();
            _builtPartTimeStamp = GameTime.ServerTime;
        }

        private int CalculateNewPortion()
        {
            var passed = GameTime.ServerTime - _builtPartTimeStamp;
            if ( passed <= 0 )
            {
                return 0;
            }

            var baseTimeLeft = GetBaseLeftTimeFromLastPortion();
            if ( baseTimeLeft <= 0 )
            {
                Logger.Warning( "CalculateNewPortion base is " + baseTimeLeft );
                return 0;
            }

            // Real seconds become base seconds by dividing by 1 - reduction. With a reduction of
            // 0.5 and 10 seconds passed, floor(10 / 0.5) = 20, capped at the base time left.
            var baseTicks = ( int ) Math.Floor( passed / ( 1.0 - GetCheckedTimeReduction() ) );
            return Math.Min( baseTicks, baseTimeLeft );
        }

        public int GetBaseLeftTime()
        {
            return GetBaseLeftTimeFromLastPortion() - CalculateNewPortion();
        }

        private int GetBaseLeftTimeFromLastPortion()
        {
            return Mathf.Max( _dataSupplier.GetBaseTime() - _builtPartDuration, 0 );
        }

        public void ClearCompletedPortion()
        {
            _builtPartDuration = 0;
        }

        private int GetRealLeftTimeFromLastPortion()
        {
            var baseTime = GetBaseLeftTimeFromLastPortion();
            return CalculateReductedTime( baseTime, GetCheckedTimeReduction() );
        }

        public int GetRealFullTime()
        {
            return _builtPartDuration + GetRealLeftTimeFromLastPortion();
        }

        public int GetRealLeftTime()
        {
            // Elapsed time is not capped here, so the result can drop below zero once the time is
            // up.
            return GetRealLeftTimeFromLastPortion() - ( GameTime.ServerTime - _builtPartTimeStamp );
        }

        private double GetCheckedTimeReduction()
        {
            return Math.Max( 0, Math.Min( _dataSupplier.GetReductionCoefficient(), TimeReductionLimit ) );
        }

        /// <summary>
        /// With base 100 and coefficient 0.25, floor(25) is cut, leaving 75 real seconds; a base of
        /// zero or less gives 0.
        /// </summary>
        private static int CalculateReductedTime( int baseTime, double reductionCoefficient )
        {
            if ( baseTime <= 0 )
            {
                Logger.Warning( "CalculateReductedTime time is " + baseTime );
                return 0;
            }

            reductionCoefficient = Math.Max( 0, Math.Min( reductionCoefficient, TimeReductionLimit ) );
            var reductedTime = ( int ) Math.Floor( baseTime * reductionCoefficient );
            return baseTime - reductedTime;
        }

        public interface IDataSupplier
        {
            int GetBaseTime();
            double GetReductionCoefficient();
        }
    }
}
