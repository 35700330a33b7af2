/*
 * Tracks one timed upgrade by its server start time, where -1 means idle. IUpgradeDataProvider
 * supplies the duration, says whether a next upgrade exists and applies it. The expected order is
 * StartUpgrade, then polling IsUpgradeComplete, then FinishUpgrade; InstantUpgrade skips the
 * timer. Every call made in the wrong state logs an error and returns without changing anything.
 */
using System;
using Sh.Utils.Log;

namespace Sh.Defence
{
    public class UpgradeState : IUpgradeState
    {
        /// <summary>
        /// The idle value is -1; IsUpgrading tests for a value above zero, so a start time of 0
        /// also reads as not upgrading.
        /// </summary>
        private int _startUpgradeTime = -1;

        private readonly IUpgradeDataProvider _dataProvider;

        public UpgradeState(IUpgradeDataProvider dataProvider)
        {
            _dataProvider = dataProvider;
        }

        public event VoidDelegate OnUpgradeComplete;
        public event VoidDelegate OnUpgradeStart;

        public bool IsUpgrading()
        {
            return _startUpgradeTime > 0;
        }

        public bool IsUpgradeComplete()
        {
            if (!IsUpgrading())
            {
                Logger.Error("IsUpgradeComplete not upgrading");
                return false;
            }
            return GetCompletedUpgradeTime() >= GetFullUpgradeTime();
        }

        public int GetCompletedUpgradeTime()
        {
            // Clamped at zero, so a start time later than the current server time counts as no
            // progress.
            return Math.Max(0, GameTime.ServerTime - _startUpgradeTime);
        }

        public int GetStartUpgradeTime()
        {
            return _startUpgradeTime;
        }

        /// <summary>
        /// This goes negative once the upgrade is overdue; for example, a full time of 100 with 130
        /// elapsed gives -30.
        /// </summary>
        public int GetLeftUpdateTime()
        {
            return GetFullUpgradeTime() - GetCompletedUpgradeTime();
        }

        public int GetFullUpgradeTime()
        {
            return _dataProvider.GetFullUpgradeTime();
        }

        public void FinishUpgrade()
        {
            if (!_dataProvider.HasUpgrade())
            {
                Logger.Error("FinishUpgrade : no next upgrade");
                return;
            }
            if (!IsUpgrading())
            {
                Logger.Error("FinishUpgrade : is not upgrading");
                return;
            }
            // The state is reset before the provider applies the upgrade, so listeners of
            // OnUpgradeComplete already see an idle state.
            _startUpgradeTime = -1;
            _dataProvider.CompleteUpgrade();
            if (OnUpgradeComplete != null)
            {
                OnUpgradeComplete();
            }
        }

        public void StartUpgrade(int startServerTime)
        {
            if (IsUpgrading())
            {
                Logger.Error("StartUpgrade: already under upgrade");
                return;
            }
            _startUpgradeTime = startServerTime;
            if (OnUpgradeStart != null)
            {
                OnUpgradeStart();
            }
        }

        /// <summary>
        /// Applies the next upgrade immediately. It needs an upgrade to exist and no timed upgrade
        /// to be running.
        /// </summary>
        public void InstantUpgrade()
        {
            if (!_dataProvider.HasUpgrade())
            {
                Logger.Error("InstantUpgrade: no next upgrade");
                return;
            }
            if (IsUpgrading())
            {
                Logger.Error("InstantUpgrade: already under upgrade");
                return;
            }
            _dataProvider.CompleteUpgrade();
            _startUpgradeTime = -1;
            if (OnUpgradeComplete != null)
            {
                OnUpgradeComplete();
            }
        }

        public interface IUpgradeDataProvider
        {
            bool HasUpgrade();
            int GetFullUpgradeTime();
            void CompleteUpgrade();
        }
    }
}
