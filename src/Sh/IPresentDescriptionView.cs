/*
 * View for one present's details. It is filled through setters for the icon, the present and
 * sender names, the description, the life time and removal, and it has handlers and visibility for
 * next and previous navigation, plus a destroyed event.
 */
using System;

namespace Sh
{
    public interface IPresentDescriptionView
    {
        event Action OnDestroyed;
        void SetIcon(string iconName);
        void SetName(string text);
        void SetSenderName(string senderName, bool anonymous);
        void SetPrepareSenderTooltipHandler(Action<UnityUI.CharacterTooltip> clickHandler);
        void SetRemoveClickHandler(Action clickHandler);
        /// <summary>
        /// Takes the nullable seconds value, the same type GetLifeTimeSeconds returns, together
        /// with the send time.
        /// </summary>
        void SetLifeTime(int? seconds, int sendTime);
        void SetDescription(string text);
        void SetCanRemove(bool canRemove);
        /// <summary>
        /// The immediately parameter defaults to false, so a plain Hide() call passes false.
        /// </summary>
        void Hide(bool immediately = false);
        void SetNextPresentVisible(bool visible);
        void SetNextPresentHandler(Action handler);
        void SetPreviousPresentVisible(bool visible);
        void SetPreviousPresentHandler(Action handler);
        void SetNewPanelVisible(bool visible);        
    }
}
