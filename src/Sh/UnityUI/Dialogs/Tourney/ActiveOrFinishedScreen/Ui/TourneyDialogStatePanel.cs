/*
 * Drives a tourney status block that switches between a finished view showing the player's place
 * and an active view with a phase label, a description and a countdown, and it animates a warning
 * blink on the timer and background. Each public setter updates this panel and then repeats the
 * same call on every copy made by CloneView, pruning destroyed copies first, so copies placed
 * elsewhere stay in sync. Blinking is a single coroutine held in _blinkCoroutine. SetBlinkType
 * stops any running coroutine before starting a new one, and the current blink type decides
 * whether timer updates may override it. On an inactive object no coroutine starts and the type is
 * reset to No.
 */
using System.Collections;
using System.Collections.Generic;

using Sh.UnityUI.GuiSystem;

using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui
{
    /// <summary>
    /// Отвечает за блоки статуса текущих/завершенных турниров
    /// Присутствует на блоке в списке турниров и на блоке в попапе текущего/завершившегося турнира
    /// </summary>
    public class TourneyDialogStatePanel : MonoBehaviour, ITourneyDialogStatePanel
    {
        [SerializeField] private GameObject _finishedState;
        [SerializeField] private GameObject _activeState;

        [SerializeField] private GameObject _defaultBackground;
        [SerializeField] private GameObject _warningBackground;

        [SerializeField] private Text _activeStateDescription;
        [SerializeField] private Text _yourPositionText;
        [SerializeField] private Text _phaseText;
        [SerializeField] private Text _timerText;
        [SerializeField] private Image _timerImage;
        [SerializeField] private Color _warningTimerColor;

        [SerializeField] private int _defaultTimerTextSize;
        [SerializeField] private int _warningTimerTextSize;
        [SerializeField] private Color _whiteTextColor;
        [SerializeField] private Color _halfWhiteTextColor;

        [SerializeField] private GameObject _infoButton;

        /// <summary>
        /// Holds the running blink coroutine so SetBlinkType can stop it before starting another;
        /// null when no blink runs.
        /// </summary>
        private IEnumerator _blinkCoroutine; // мигает не только цветом, а еще бэкграундом и размером

        /// <summary>
        /// Last applied blink type; SetSecondsToPhaseEnd reads it so per-second timer updates do
        /// not cut short a running multi-blink warning.
        /// </summary>
        private BlinkType _currentBlinkType;

        /// <summary>
        /// Copies made by CloneView; every public setter replays its arguments on them after
        /// removing destroyed ones.
        /// </summary>
        private readonly List<TourneyDialogStatePanel> _clones = new List<TourneyDialogStatePanel>();

        public void SetFinished(int playerPosition)
        {
            if (IsDead()) { return; }

            _finishedState.SetActive(true);
            _activeState.SetActive(false);

            _yourPositionText.text = Localization.Get("LID.TourneyScreen.YourPosition$1", playerPosition);

            // Clears any blink so a finished panel shows the default colors, font size and
            // background.
            SetBlinkType(BlinkType.No);

            RemoveDeadClones();
            foreach (TourneyDialogStatePanel statePanel in _clones)
            {
                statePanel.SetFinished(playerPosition);
            }
        }

        public void SetActiveState(int currentPhase, int phasesCount, bool playerAttackedInThisPhase)
        {
            if (IsDead()) { return; }

            _finishedState.SetActive(false);
            _activeState.SetActive(true);

            // If the player attacked in the last phase (e.g. phase 5 of 5), it says to wait for
            // the tourney end; attacked in phase 3 of 5 says to wait for the next phase; not yet
            // attacked asks to choose an opponent.
            _activeStateDescription.text = Localization.Get(playerAttackedInThisPhase
                    ? currentPhase >= phasesCount ? "LID.TourneyScreen.WaitForTourneyEnd" : "LID.TourneyScreen.WaitForNextPhase"
                    : "LID.TourneyScreen.ChooseNextOpponent");

            _phaseText.text = Localization.Get("LID.TourneyScreen.PhaseLabel$1$2", currentPhase, phasesCount);

            SetBlinkType(BlinkType.No);

            RemoveDeadClones();
            foreach (TourneyDialogStatePanel statePanel in _clones)
            {
                statePanel.SetActiveState(currentPhase, phasesCount, playerAttackedInThisPhase);
            }
        }

        public void SetSecondsToPhaseEnd(int value, bool warning)
        {
            if (IsDead()) { return; }

            // Zero or negative seconds show the wait text instead of a formatted timer.
            _timerText.text = value > 0 ? DateUtils.FormatTimer(value) : Localization.Get("LID.TourneyScreen.Wait");

            // не трогаем мигающие блоки
            if (_currentBlinkType != BlinkType.MultipleSecondsAuto)
            {
                // With warning true, each call starts a fresh single blink (0.5 s of full warning,
                // then warning colors on the default background), so calls once per second give a
                // steady pulse; with warning false the default look is restored.
                SetBlinkType(warning ? BlinkType.OneSecond : BlinkType.No);
            }

            RemoveDeadClones();
            foreach (TourneyDialogStatePanel statePanel in _clones)
            {
                statePanel.SetSecondsToPhaseEnd(value, warning);
            }
        }

        public void ShowWarningOnCannotAttackInThisPhase()
        {
            if (IsDead()) { return; }

            // Three blinks whose waits add up to 2.5 s, after which the coroutine resets the type
            // to No; until then SetSecondsToPhaseEnd leaves the blink alone.
            SetBlinkType(BlinkType.MultipleSecondsAuto);

            RemoveDeadClones();
            foreach (TourneyDialogStatePanel statePanel in _clones)
            {
                statePanel.ShowWarningOnCannotAttackInThisPhase();
            }
        }

        public RectTransform CloneView(Transform parentTransform)
        {
            TourneyDialogStatePanel statePanel = Instantiate(this, parentTransform);
            // Tracking the copy lets later setter calls on this panel reach it.
            _clones.Add(statePanel);
            return statePanel.GetComponent<RectTransform>();
        }

        private bool IsDead()
        {
            // Unity's overloaded equality makes this == null true for a destroyed component even
            // though the C# reference still exists.
            return this == null || gameObject == null;
        }

        private void RemoveDeadClones()
        {
            // Unity's null check also catches copies whose objects were destroyed elsewhere.
            _clones.RemoveAll(panel => panel == null || panel.IsDead());
        }

        private void SetBlinkType(BlinkType value)
        {
            // Coroutines cannot be started on an inactive object, so an inactive panel only
            // records No and leaves its visuals unchanged.
            if (gameObject == null || !gameObject.activeInHierarchy)
            {
                _currentBlinkType = BlinkType.No; // т.е. ничего не делаем
                return;
            }

            _currentBlinkType = value;

            // Stopping the previous blink first means only one coroutine writes to the visuals at
            // a time.
            if (_blinkCoroutine != null)
            {
                StopCoroutine(_blinkCoroutine);
                _blinkCoroutine = null;
            }

            switch (_currentBlinkType)
            {
                case BlinkType.No:
                    SetWarningEnabled(false, false);
                    break;

                case BlinkType.OneSecond:
                    _blinkCoroutine = BlinkMultipleSecondsCoroutine(1, false);
                    StartCoroutine(_blinkCoroutine);
                    break;

                case BlinkType.MultipleSecondsAuto:
                    _blinkCoroutine = BlinkMultipleSecondsCoroutine(3, true);
                    StartCoroutine(_blinkCoroutine);
                    break;

                default:
                    Sh.Utils.Log.Logger.Error("TourneyDialogStatePanel.SetBlinkType wrong value " + value);
                    break;
            }
        }

        private IEnumerator BlinkMultipleSecondsCoroutine(int count, bool resetAtEnd)
        {
            // Each pass shows full warning for 0.5 s, then warning colors on the default
            // background; e.g. count 3 waits 0.5 s five times, 2.5 s in total. Realtime waits keep
            // this independent of Time.timeScale.
            for (int i = 0; i < count; i++)
            {
                // warningBackground = true нужно чтобы тексты не оставались двух цветов
                SetWarningEnabled(true, true);
                yield return new WaitForSecondsRealtime(0.5f);

                SetWarningEnabled(true, false);
                if (i != count - 1) // не нужно еще раз ждать после или выставлять дефаултные цвета
                {
                    yield return new WaitForSecondsRealtime(0.5f);
                }
            }

            // Only the auto type resets itself; the single blink leaves the warning colors on
            // until the next timer call.
            if (resetAtEnd)
            {
                SetBlinkType(BlinkType.No);
            }
        }

        /// <summary>
        /// hasWarning drives the timer text color, icon color and font size; blinkWithWarning
        /// drives the description brightness and which of the two backgrounds is active.
        /// </summary>
        private void SetWarningEnabled(bool hasWarning, bool blinkWithWarning)
        {
            _timerText.color = hasWarning ? _warningTimerColor : _whiteTextColor;
            _timerImage.color = hasWarning ? _warningTimerColor : _whiteTextColor;
            _timerText.fontSize = hasWarning ? _warningTimerTextSize : _defaultTimerTextSize;
            _timerText.resizeTextMaxSize = hasWarning ? _warningTimerTextSize : _defaultTimerTextSize; // чтоб дефолтный текст не выглядел гигантским после предупреждения
            _activeStateDescription.color = blinkWithWarning ? _whiteTextColor : _halfWhiteTextColor;

            _defaultBackground.SetActive(!blinkWithWarning);
            _warningBackground.SetActive(blinkWithWarning);
        }

        public void OnInfoClick()
        {
            // The tooltip is anchored at the info button, and the dialog that contains this panel
            // is passed as its owner.
            SimpleTooltipWithHeaderLeftAligned simpleTooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltipWithHeaderLeftAligned>(
                GetComponentInParent<GuiBase>(),
                _infoButton.GetComponent<RectTransform>().position);
            simpleTooltip.Init(Localization.Get("LID.TourneyScreen.Tooltip.Caption"), Localization.Get("LID.TourneyScreen.Tooltip.Text"));
        }

        private enum BlinkType
        {
            No,
            OneSecond, // 0.5 сек, т.е. мигнет один раз
            MultipleSecondsAuto // 3 секунды, потом ресетится
        }
    }
}
