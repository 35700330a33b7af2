/*
 * Shows one pooled battle popup: Init hands a record the content container to fill, and Update
 * raises Done once when the animator's first layer finishes its current state.
 */
using Sh.UnityUI.LocationObjectsElements;
using System;
using UnityEngine;

namespace Sh.Battle.View
{
    public class UnitBattlePopupItem : MonoBehaviour
    {
        public event Action<UnitBattlePopupItem> Done;

        [SerializeField] private Animator _animator;
        [SerializeField] private RectTransform _contentContainer;
        private IUnitBattlePopupRecord _record;
        private bool _done = false;

        public void Init(IUnitBattlePopupRecord record)
        {
            // Resetting the flag lets a pooled item raise Done again after reuse.
            _done = false;
            _record = record;
            _record.CreateContent(_contentContainer);
        }

        public void SetSpeed(float value)
        {
            if (_animator != null)
            {
                _animator.speed = value;
            }
        }

        public void ReleaseContents()
        {
            if (_record != null)
            {
                _record.ReleaseContent();
            }
        }

        private void Update()
        {
            // normalizedTime reaches 1 at the end of one pass through the state; until then, or
            // once Done has fired, nothing happens.
            if (_done || (_animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1))
            {
                return;
            }
            _done = true;
            Done?.Invoke(this);
        }

        private void OnDestroy()
        { 
            Done = null;
        }
    }
}
