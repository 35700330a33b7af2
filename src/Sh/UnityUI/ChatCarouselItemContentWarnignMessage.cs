/*
 * Chat carousel content for warning messages; on refresh it uses the message's text as a
 * localization key and shows the result.
 */
using Sh.Chat;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
  public class ChatCarouselItemContentWarnignMessage : ChatCarouselItemContent<WarningChatMessage>
  {
    [SerializeField]
    private Text _text;

    protected override void RefreshContent()
    {
      _text.text = Localization.Get(ChatMessage.GetText(), new object[0]);
    }
  }
}
