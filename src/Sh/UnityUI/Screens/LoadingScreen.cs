/*
 * Drives the loading overlay. A random localized hint changes every five seconds, and the progress
 * bar width follows SetProgress. The phrase by the bar changes whenever progress enters another
 * 0.2-wide band. Hints and phrases come from numbered localization keys, drawn at random without
 * repeats until all have been used, and none is drawn before localization is ready. The build
 * version and the player's id are shown; the id is kept current through a change event that is
 * unsubscribed on destroy. FadeIn raises the canvas alpha to 1 and then runs a callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sh.Loading;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens {
    public class LoadingScreen : GuiBase {
        [SerializeField]
        private Text _hintText;
        [SerializeField]
        private Text _progressText;
        [SerializeField]
        private Text _buildInfoText;
        [SerializeField]
        private Text _userInfoText;
        [SerializeField]
        private CanvasGroup _canvasGroup;
        [SerializeField]
        private RectTransform _progressTransform;
        [SerializeField]
        private GameObject[] _progressObjects;
        
        private IEnumerator _fadeCoroutine;

        private TextGenerator _hintTextGenerator;
        private TextGenerator _progressTextGenerator;

        private ProgressTextChangeCounter _progressTextChangeCounter;

        /// <summary>
        /// Builds keys as the base plus 1, 2, 3 and so on, and draws them without repeating. The
        /// key list is collected again on the first call after every key has been used.
        /// </summary>
        private class TextGenerator {
            private readonly string _baseLid;
            private readonly List<int> _unusedIds = new List<int>();

            public TextGenerator(string baseLid) {
                _baseLid = baseLid;
            }

            public string GetNextHint() {
                InitUnusedIdsIfNeeded();
                if (_unusedIds.Count == 0) {
                    Sh.Utils.Log.Logger.Warning("TextGenerator.GetNextHint no localizations");
                    return string.Empty;
                }
                // The drawn index is removed, so each key is used once per cycle. With keys _1 to
                // _4, four calls return all four in random order, and the fifth call starts a new
                // cycle.
                var idIdx = UnityEngine.Random.Range(0, _unusedIds.Count);
                var hitId = _unusedIds[idIdx];
                _unusedIds.RemoveAt(idIdx);
                return Localization.Get(_baseLid + hitId);
            }

            private void InitUnusedIdsIfNeeded() {
                if (!Localization.IsInitialized || _unusedIds.Count > 0) return;
                // Numbering starts at 1 and stops at the first missing key, so if _1, _2 and _4
                // exist, only 1 and 2 are used.
                for (var i = 1; Localization.HasLocalization(_baseLid + i); i++) {
                    _unusedIds.Add(i);
                }
            }
        }

        private class ProgressTextChangeCounter {
            private static readonly float DeltaToChange = 0.2f;
            private int _lastValue = -1;
            
            public bool Check(float newProgress) {
                // For example, 0.35 / 0.2 gives band 1 and 0.45 gives band 2, so the phrase
                // changes between them. The starting _lastValue of -1 makes the first call with
                // non-negative progress return true.
                var newValue = Mathf.FloorToInt(newProgress / DeltaToChange);
                if (newValue == _lastValue) {
                    return false;
                }
                _lastValue = newValue;
                return true;
            }
        }
        
        #region Unity Methods

        protected void Awake() {
            _hintText.text = String.Empty;
            _progressText.text = String.Empty;
            SetProgressVisibility(false);
            // The bar object starts inactive; SetProgressBarVisible activates it one frame after
            // Start.
            _progressTransform.gameObject.SetActive(false);
            _buildInfoText.gameObject.SetActive(true);
            _buildInfoText.text = BuildVersion.Version;
            if (GameIdHolder.Instance.HasGameId) {
                SetGameIdText(GameIdHolder.Instance.GameId);
            }
            GameIdHolder.Instance.OnGameIdChanged += SetGameIdText;

            _hintTextGenerator = new TextGenerator("LID.Loading.Hint_");
            _progressTextChangeCounter = new ProgressTextChangeCounter();
            _progressTextGenerator = new TextGenerator("LID.Loading.Phrase_");
            
            // SetProgress(0) shows the progress objects again right after they were hidden above.
            // If localization is already ready, it also uses up band 0 and sets the first phrase.
            SetProgress(0.0f);
        }

        private void SetGameIdText(int gameId) {
            _userInfoText.text = $"{Localization.Get("LID.Settings.YourId:")} {gameId}";
        }
        
        private void Start() {
            StartCoroutine(UpdateHintText());
            StartCoroutine(SetProgressBarVisible());
        }

        private IEnumerator SetProgressBarVisible() {
            yield return null;
            _progressTransform.gameObject.SetActive(true);
        }

        private void OnDestroy() {
            GameIdHolder.Instance.OnGameIdChanged -= SetGameIdText;
            StopAllCoroutines();
        }

        #endregion

        private IEnumerator UpdateHintText() {
            _hintText.text = String.Empty;
            while (true) {
                // Waits frame by frame until localization is ready, because GetNextHint would log
                // a warning and return empty before then.
                while (!Localization.IsInitialized) {
                    yield return null;
                }
                _hintText.text = _hintTextGenerator.GetNextHint();
                yield return new WaitForSeconds(5f);
            }
        }

        public void SetProgress(float value) {
            // X sets the bar's width as a fraction of its parent. Y grows by 10% on each call and
            // is clamped to 0..1, so a y of 0.5 reaches 1 after eight calls, while a y of 0 never
            // grows.
            _progressTransform.anchorMax = new Vector2(value, Mathf.Min(1, Mathf.Max(0,
                _progressTransform.anchorMax.y * 1.1f)));
            // The && short-circuits, so the counter is only checked once localization is ready.
            // Bands passed before then do not change the phrase.
            if (Localization.IsInitialized && _progressTextChangeCounter.Check(value)) {
                _progressText.text = _progressTextGenerator.GetNextHint();
            }
            SetProgressVisibility(true);
        }

        public void ClearProgress() {
            SetProgressVisibility(false);
        }

        private void SetProgressVisibility(bool value) {
            foreach (var progressObject in _progressObjects) {
                progressObject.SetActive(value);
            }
        }

        #region Fade

        public void FadeIn(Action action) {
            // Stopping the earlier fade means only the newest callback runs; the stopped fade's
            // action never runs.
            if (_fadeCoroutine != null) {
                StopCoroutine(_fadeCoroutine);
            }
            _fadeCoroutine = InnerFadeIn(action);
            StartCoroutine(_fadeCoroutine);
        }

        private IEnumerator InnerFadeIn(Action action) {
            while (GetAlpha() < 1f) {
                // Alpha rises by 3 per second, so a fade from 0 takes about a third of a second.
                // If alpha is already 1, the action runs at once inside StartCoroutine.
                SetAlpha(Math.Min(1f, GetAlpha() + 3f * Time.deltaTime));
                yield return null;
            }
            // Cleared before the callback, so a FadeIn started from inside the callback does not
            // try to stop this finished coroutine.
            _fadeCoroutine = null;
            action();
        }

        #endregion

        #region Alpha

        public float GetAlpha() {
            return _canvasGroup.alpha;
        }

        public void SetAlpha(float value) {
            _canvasGroup.alpha = value;
        }

        #endregion

        public void DestroySelf() {
            GuiLogger.Instance.HideLoadingScreen();
            Destroy(gameObject);
        }
    }
}
