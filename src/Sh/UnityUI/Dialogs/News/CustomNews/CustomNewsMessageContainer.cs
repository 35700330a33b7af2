/*
 * Holds the content view for the current custom news message, at most one at a time. Show first
 * returns the current view to a pool. It then looks for a pooled view whose type equals the
 * message's GetMessageType, or else instantiates the matching prefab, and refreshes that view with
 * the message and the claim callback. A new view is made only when none of that type is pooled, so
 * the pool holds at most one view per type. Views are hidden here, not destroyed.
 */
using Sh.News;
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.News.CustomNews
{
    public class CustomNewsMessageContainer : MonoBehaviour
    {
        [SerializeField] private List<CustomNewsMessageContent> _messagePrefabs;
        [SerializeField] private Transform _contentRootTransform;

        private CustomNewsMessageContent _currentMessageContent;
        private readonly List<CustomNewsMessageContent> _messageContentPull = new List<CustomNewsMessageContent>();

        internal void Show(INewsMessage newsMessage, Action<INewsMessage> claimRewardAction)
        {
            gameObject.SetActive(true);

            // The reset happens before the type check. A message of the wrong type therefore
            // leaves the container active but empty.
            ResetContent();

            var customMessage = newsMessage as CustomNewsMessage;
            if (customMessage == null)
            {
                Logger.ErrorFormat("Invalid type of message {0}, expect {1}", newsMessage.GetType(), typeof(CustomNewsMessage));
                return;
            }

            // Matching uses the exact runtime type, so a view whose type derives from the expected
            // content type does not match.
            _currentMessageContent = _messageContentPull.FirstOrDefault(mc => mc.GetType() == customMessage.GetMessageType());
            if (_currentMessageContent != null)
            {
                _messageContentPull.Remove(_currentMessageContent);
            }
            else
            {
                // Prefabs are matched by the same exact-type rule, applied to the component type
                // in each prefab entry.
                var prefab = _messagePrefabs.FirstOrDefault(mc => mc.GetType() == customMessage.GetMessageType());
                if (prefab == null)
                {
                    Logger.ErrorFormat("Prefab for {0} are not found", newsMessage.GetType());
                    return;
                }

                _currentMessageContent = Instantiate(prefab);
                _currentMessageContent.transform.SetParent(_contentRootTransform, false);
            }

            _currentMessageContent.Refresh(customMessage, claimRewardAction);
        }

        /// <summary>
        /// The current view is hidden and returned to the pool for later reuse by Show.
        /// </summary>
        private void ResetContent()
        {
            if (_currentMessageContent != null)
            {
                _currentMessageContent.gameObject.SetActive(false);
                _messageContentPull.Add(_currentMessageContent);
                _currentMessageContent = null;
            }
        }

        /// <summary>
        /// Hiding also returns the current view to the pool, so the next Show can reuse it.
        /// </summary>
        internal void Hide()
        {
            ResetContent();
            gameObject.SetActive(false);
        }
    }
}
