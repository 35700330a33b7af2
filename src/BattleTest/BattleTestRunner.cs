#if BATTLETEST
using UnityEngine;
using System.Collections.Generic;
using System;
using Sh;
using Sh.Utils.Log;
using System.Linq;
using Sh.Battle;
using Logger = Sh.Utils.Log.Logger;

namespace BattleTest {
    #region TestRunner
    public class BattleTestRunner {

        List<TestCaseGroup> _testCaseGroup;
        TestCaseGroup _currentCaseGroup;

        const int _regularRunCount = 5;
        const int _extraRunCount = 250;

        int _caseIndex = 0;
        int _failedCount = 0;
        int _passedCount = 0;

        float _runStartTime;

        public BattleTestRunner() { }

        public void RunTests() {
            _runStartTime = Time.time;
            SetCases();
            StartRun();
        }

        void SetCases() {
            _testCaseGroup = new List<TestCaseGroup>();

            _testCaseGroup.Add(new TestCaseGroup(typeof(AdditionalTargetsTest), _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(WeaponRoleTest), _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(MultipleSubAbilitiesTest), _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(SummonTest), _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(OnDeathTest), _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(UseChanceTest), _extraRunCount, 10f));
            _testCaseGroup.Add(new TestCaseGroup(typeof(PriorityTest), _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(AreaTargetSettingsTest), _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(CritDamageTest), _extraRunCount, 3f));
            _testCaseGroup.Add(new TestCaseGroup(typeof(DistributedChangeHealthTest), _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(DependedValueTest), _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(MagiBonusAffectsAbilitiesWithMagicModifier), _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(ReviveTest), _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(StartDelayTest), _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(DefaultAttackReplacementTest), _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(DropTargetTest),  _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(EffectDisappearsOnDuration),  _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(SelfTargetingPriorityTest), _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(ChangeHealthMultiplierTest), _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(ShieldAbsoluteAbsorbtionTest), _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(ShieldRelativeAbsorbtionTest), _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(ArmorReducesDamage), _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(MagicBonusDoesntAffectAbilitiesWithoutModifiers), _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(UnitDoesntActDisabled), _regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(DifferentBuffsAlwaysStack),_regularRunCount));
            _testCaseGroup.Add(new TestCaseGroup(typeof(SameBuffDoesntStack), _regularRunCount));
        }

        void StartRun() {
            if (this._testCaseGroup.Count == 0 || this._testCaseGroup[_caseIndex] == null) {
                Logger.Error("Tests empty or null, run aborted");
                return;
            }

            _currentCaseGroup = this._testCaseGroup[_caseIndex];
            RunGroup();
        }

        void RunGroup() {
            Logger.Warning("Case group started: " + _currentCaseGroup.TestCases[0].GetType().Name);
            _currentCaseGroup.ExecuteGroup(CheckGroupRunResults);
        }

        void CheckGroupRunResults() {
            if(_currentCaseGroup.IsPassed) {
                _passedCount++;
            } else {
                _failedCount++;
            }

            if (_caseIndex < this._testCaseGroup.Count - 1) {
                _caseIndex++;
                _currentCaseGroup = this._testCaseGroup[_caseIndex];
            } else {
                GenerateReport();
                return;
            }

            RunGroup();
        }

        void GenerateReport() {
            string message = String.Format("TEST RUN IS FINISHED IN {3}s, FAILED {0}/{1}, PASSED {2}/{1}: \n\n",
                                             _failedCount, _testCaseGroup.Count, _passedCount, (int)(Time.time - _runStartTime));

            foreach (var cGroup in this._testCaseGroup) {
                if (cGroup.IsPassed == false) {
                    message += String.Format("FAILED! Class: {0}, description: {1}, reason: \n{2} \n", cGroup.GroupClassName, cGroup.ShortDescription, cGroup.FailReasons);
                }
            }
            Logger.Warning(message);
            ErrorHandler.Instance.BattleTestSendLogToServer();
        }

        class TestCaseGroup {
            public List<BattleTestCase> TestCases { get; private set; }
            public bool IsPassed { get; private set; }
            public string FailReasons { get; private set; }
            public string ShortDescription { get; private set; }
            public string GroupClassName { get; private set; }

            BattleTestCase _currentCase;

            int _caseIndex = 0;
            int _acceptableFailCount;

            Action _onCasesRunCompleted;

            public TestCaseGroup(Type caseType, int count, float acceptableFailPercent = 0.0f) {
                this.TestCases = new List<BattleTestCase>();
                _acceptableFailCount = (int)((acceptableFailPercent / 100f) * count);

                for (var i = 0; i < count; i++) {
                    this.TestCases.Add((BattleTestCase)Activator.CreateInstance(caseType));
                }

                IsPassed = true;
            }

            public void ExecuteGroup(Action onGroupCompleteAction) {
                if (this.TestCases.Count == 0 || this.TestCases[_caseIndex] == null) {
                    Logger.Error("Test case list is empty/case is null");
                    IsPassed = false;
                    return;
                }

                _onCasesRunCompleted += onGroupCompleteAction;
                _currentCase = this.TestCases[_caseIndex];
                ExecuteTest();
            }

            void ExecuteTest() {
                _currentCase.Init(CheckCaseResults);
            }

            void CheckCaseResults() {
                if (!_currentCase.IsPassed) {
                    _acceptableFailCount--;
                    var reason = _currentCase.FailReason;
                    FailReasons += String.Format("Run {0} failed: {1} \n", _caseIndex, reason);
                    Logger.Warning(reason);
                }

                if (_caseIndex < this.TestCases.Count - 1) {
                    _caseIndex++;
                    _currentCase = this.TestCases[_caseIndex];
                } else {
                    // Если были фэйлы, больше, чем выделено на тест, кейс считается невыполненным.
                    if (_acceptableFailCount < 0) {
                        IsPassed = false;
                    }

                    GroupClassName = this.TestCases[0].GetType().Name;
                    ShortDescription = this.TestCases[0].TestDescription;

                    if (_onCasesRunCompleted != null) {
                        _onCasesRunCompleted();
                    }

                    return;
                }

                ExecuteTest();
            }
        }
    }
    #endregion

}
#endif
