/*
 * Abstract base for one page of the squad creation dialog. Show builds the top part, then the
 * bottom part, then marks the page initialized. Each time the page is enabled, it hands its drop
 * failure handler to the serialized drag item. Subclasses report whether their selection is
 * complete and write it into the request builder.
 */
namespace Sh.UnityUI.Dialogs.Crusade.CreateSquad
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public abstract class CreateCrusadeSquadPage : MonoBehaviour
    {
        [Serializable]
        public enum PageType
        {
            units,
            spells
        }

        [SerializeField]
        private PageType _pageType;
        [SerializeField]
        private DragItemBase _dropFailProcessor;

        /// <summary>
        /// False until the first Show finishes, and true from then on.
        /// </summary>
        protected bool _initialized;

        public void Show()
        {
            InitializeTop();
            InitializeBottom();

            _initialized = true;
        }

        public abstract bool SelectedListFilled();

        public abstract void ShowNotFilledWarning(IList<PageType> checkedTypes, Action<IList<PageType>> tryStartCrusade);

        public PageType GetPageType()
        {
            return _pageType;
        }

        protected abstract void InitializeTop();


        protected abstract void InitializeBottom();

        public abstract void PutDataIntoRequest(CreateCrusadeSquadBuilder builder);

        public abstract bool MinCountPlaced { get; }

        public abstract int MinCountForSquad { get; }

        #region unity

        private void OnEnable()
        {
            _dropFailProcessor.SetDropAction(GetDropFailAction());
        }

        protected abstract Func<DragItemBase, DragItemBase, bool> GetDropFailAction();

        #endregion
    }
}
