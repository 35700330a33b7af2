/*
 * Room dialog that lists the active workshop's craft element groups as buttons. Choosing a group
 * closes this dialog and opens CraftDialog for the same room on that group's first element. Init
 * needs the room to carry a WorkshopRoomStateHolder; without one it logs an error and leaves the
 * header and button list unfilled.
 */
using Sh.Rooms;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.UnityUI.Craft
{
    public class SelectCraftGroupDialog : BaseRoomDialog
    {
        [SerializeField] private SelectCraftGroupButton _groupButtonPrefab;
        [SerializeField] private RectTransform _groupButtonContainer;
        [SerializeField] private BlurredBackground _blurredBackground;

        private WorkshopRoomStateHolder _workshop;

        protected override void Init()
        {
            _workshop = room.GetComponent<WorkshopRoomStateHolder>();
            if (_workshop == null)
            {
                Sh.Utils.Log.Logger.Error("WorkshopRoomStateHolder is null!");
                return;
            }
            
            header.text = Localization.Get(_workshop.ActiveCraftRules.WorkshopHeader);
            // One button is instantiated per group and parented to the container in its local
            // layout, keeping the order of the rules list.
            foreach (var craftElementGroup in _workshop.ActiveCraftRules.ElementGroupsList)
            {
                var groupButton = Instantiate(_groupButtonPrefab);
                groupButton.Init(craftElementGroup, OnElementGroupClicked);
                groupButton.transform.SetParent(_groupButtonContainer, false);
            }
            _blurredBackground.CenterOnRoom(room);
        }

        private void OnElementGroupClicked(Settings.CraftRules.Types.CraftElementGroup craftElementGroup)
        {
            // The group whose icon key is "addTypeArtifacts" only shows a not-implemented message,
            // and this dialog stays open.
            if (craftElementGroup.Icon == "addTypeArtifacts")
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Common.NotImplemented"));
                return;
            }
            Hide(true);
            var dialog = Main.Instance.GuiManager.ShowDialog<CraftDialog>();
            dialog.Init(room);
            // CraftDialog starts on the group's first element, so every selectable group is
            // expected to contain at least one element.
            dialog.Refresh(craftElementGroup.ElementsList[0], false);
        }

        /// <summary>
        /// Transparent shadow, chat closed while shown, and clicks outside the dialog do not
        /// dismiss it.
        /// </summary>
        public override DialogBackgroundType GetShadowBackgroundType()
        {
            return DialogBackgroundType.Transparent;
        }

        public override bool ShouldCloseChat()
        {
            return true;
        }

        public override bool ShouldBeClosedByClickOutside()
        {
            return false;
        }
    }
}
