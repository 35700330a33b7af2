/*
 * Queues battle texts shown above a unit and releases them one at a time, spacing them by an
 * interval that shrinks as the backlog grows. Add enqueues a message with its theme, raises a
 * shared speed and starts the Work coroutine if it is idle. Work checks every frame and hands the
 * oldest record to CreateText once the interval has passed. Spawned texts share the speed and
 * report back through OnTextDone, which untracks and destroys them.
 */
using System.Collections;
using System.Collections.Generic;
using Sh.Battle.View;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.UnityUI.LocationObjectsElements
{
    public class UnitBattleTextsQueue : MonoBehaviour
    {
        private List<TextOnUnit> _currentTexts;
        private List<Record> _queue;
        private bool _working;
        /// <summary>
        /// Speed multiplier shared by the spacing and by every shown text. It only rises while a
        /// run is active and goes back to 1 once the queue empties.
        /// </summary>
        private float _currentSpeed = 1;
        private float _lastTextAppearanceTime;
        
        private struct Record
        {
            public string Message;
            public string ThemeId;
        }

        protected void Awake()
        {
            _currentTexts = new List<TextOnUnit>();
            _queue = new List<Record>();
        }

        private void OnTextDone(TextOnUnit text)
        {
            if (_currentTexts.Contains(text))
            {
                _currentTexts.Remove(text);
            }
            else
            {
                Sh.Utils.Log.Logger.Warning("UnitBattleTextsQueue.OnTextDone text is not in current");
            }
            
            // The object is destroyed whether or not it was still tracked.
            Destroy(text.gameObject);
        }

        public void Add(string text, string themeId)
        {
            var record = new Record
            {
                Message = text,
                ThemeId = themeId,
            };
            
            _queue.Add(record);
            RecalculateCurrentSpeed();

            // _working stops a second coroutine from draining the same queue.
            if (_working == false)
            {
                StartCoroutine(Work());
            }
        }

        private IEnumerator Work()
        {
            _working = true;
            
            while (_queue.Count > 0)
            {
                // At speed 1 the gap is 0.3 s, and at speed 2 it is 0.15 s.
                if (Time.time - _lastTextAppearanceTime >= GetTimeBetweenTextAppearances())
                {
                    CreateText(_queue[0]);
                    _queue.RemoveAt(0);
                }
                
                yield return null;
            }

            _currentSpeed = 1;
            _working = false;
        }

        private void CreateText(Record record)
        {
            _lastTextAppearanceTime = Time.time;
            
            var textOnUnitAnchoredUIObject = Main.Instance.GuiFactory.CreateAnchoredUiObject<TextOnUnit>();
            textOnUnitAnchoredUIObject.GetComponent().Init(record.Message, record.ThemeId);
            textOnUnitAnchoredUIObject.GetComponent().OnDone += OnTextDone;
            textOnUnitAnchoredUIObject.GetComponent().SetSpeed(_currentSpeed);
            _currentTexts.Add(textOnUnitAnchoredUIObject.GetComponent());
            // Anchors the text to this unit, offset by 2.2 on y and −0.01 on z.
            textOnUnitAnchoredUIObject.GetAnchoredUiObject().Init(transform, new Vector3(0, 2.2f, -0.01f));
            textOnUnitAnchoredUIObject.GetAnchoredUiObject().IsDynamicSize = false;
        }

        private float GetTimeBetweenTextAppearances()
        {
            return 0.3f / _currentSpeed;
        }

        private void RecalculateCurrentSpeed()
        {
            // Example: 3 queued plus 2 shown gives 1 + 5 × 0.2 = 2. Mathf.Max keeps any higher
            // earlier value, so the speed never drops mid-run.
            var newCurrentSpeed = 1 + (_queue.Count + _currentTexts.Count) * 0.2f;
            _currentSpeed = Mathf.Max(_currentSpeed, newCurrentSpeed);

            foreach (var text in _currentTexts)
            {
                text.SetSpeed(_currentSpeed);
            }
        }

        public void Clear(bool onlyQueue)
        {
            if (onlyQueue == false)
            {
                foreach (var text in _currentTexts)
                {
                    Destroy(text.gameObject);
                }
                
                _currentTexts.Clear();
            }
            
            // A running Work sees the empty queue on its next frame, exits and resets the speed.
            _queue.Clear();
        }
    }
}
