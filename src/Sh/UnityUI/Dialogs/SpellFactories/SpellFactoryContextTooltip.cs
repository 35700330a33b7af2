/*
 * Context tooltip whose buttons start hidden and are revealed one by one as callers register a
 * handler for each. A click runs the registered handler, if any, and then hides the tooltip. The
 * force button also shows a formatted diamond price, and WatchForQueue hands that price label and
 * a queue index to a watcher component on the same object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

using Text = UnityEngine.UI.Text;

namespace Sh.UnityUI.Dialogs.SpellFactories
{
    using Rooms.SpellFactory;

    public class SpellFactoryContextTooltip : BaseTooltip
    {
        #region Fields

        [SerializeField]
        private Button _infoButton;

        [SerializeField]
        private Button _useButton;

        [SerializeField]
        private Button _cancelButton;

        [SerializeField]
        private Button _forceButton;

        [SerializeField]
        private Button _removeButton;

        [SerializeField]
        private Text _forcePriceLabel;

        private Action _onClickInfo;

        private Action _onClickUse;

        private Action _onClickCancel;

        private Action _onClickForce;

        private Action _onClickRemove;

        #endregion

        #region Mono

        protected override void Awake()
        {
            base.Awake();

            // hide default buttons
            var buttons = GetComponentsInChildren<Button>();
            foreach (var button in buttons)
            {
                button.gameObject.SetActive(false);
            }
        }

        #endregion

        #region Interface

        /// <summary>
        /// Each Add method replaces any earlier handler for its button rather than chaining a
        /// second one.
        /// </summary>
        public void AddInfoHandler(Action action)
        {
            _infoButton.gameObject.SetActive(true);
            _onClickInfo = action;
        }

        public void AddUseHandler(Action action)
        {
            _useButton.gameObject.SetActive(true);
            _onClickUse = action;
        }

        public void AddRemoveHandler(Action action, string buttonText)
        {
            // Sets the first Text found under the remove button, so the button's label must be a
            // child Text.
            _removeButton.GetComponentInChildren<Text>().text = buttonText;
            _removeButton.gameObject.SetActive(true);
            _onClickRemove = action;
        }

        public void AddCancelHandler(Action action)
        {
            _cancelButton.gameObject.SetActive(true);
            _onClickCancel = action;
        }

        public void AddForceHandler(Action action, int forceDiamonds)
        {
            _forceButton.gameObject.SetActive(true);
            _forcePriceLabel.text = StringUtils.FormatInt(forceDiamonds);
            _onClickForce = action;
        }

        /// <summary>
        /// Watch for spell factory queue
        /// Should be placed after ui generation
        /// </summary>
        public void WatchForQueue(SpellFactoryRoom room, int indexInQueue)
        {
            // Reuses an existing watcher, so repeated calls re-initialise one component instead of
            // stacking several.
            var watcher = GetComponent<SpellfactoryUIWatchForQueueComponent>();
            if (watcher == null)
            {
                watcher = gameObject.AddComponent<SpellfactoryUIWatchForQueueComponent>();
            }

            watcher.Init(room, _forcePriceLabel, indexInQueue);
        }

        #endregion

        #region UI methods

        /// <summary>
        /// Each click handler runs its action before Hide, so the action sees the tooltip still
        /// open; a button with no registered action just closes the tooltip.
        /// </summary>
        public void OnClickInfo()
        {
            if (_onClickInfo != null)
            {
                _onClickInfo();
            }
            Hide();
        }

        public void OnClickUse()
        {
            if (_onClickUse != null)
            {
                _onClickUse();
            }
            Hide();
        }

        public void OnClickCancelProduction()
        {
            if (_onClickCancel != null)
            {
                _onClickCancel();
            }
            Hide();
        }

        public void OnClickForce()
        {
            if (_onClickForce != null)
            {
                _onClickForce();
            }
            Hide();
        }

        public void OnClickRemove()
        {
            if (_onClickRemove != null)
            {
                _onClickRemove();
            }
            Hide();
        }

        #endregion
    }
}
