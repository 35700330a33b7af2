/*
 * Contract for a chat message, giving its id, display and sort times, author, view type, ignore
 * flag and tooltip context.
 */
using System;
using Sh.UnityUI;

namespace Sh.Chat
{

public interface IChatMessage
{
    Type GetViewType();
    long GetId();
    int GetTime();
    int GetSortTime();
    IChatMessageAuthor GetAuthor();
    bool ShouldBeIgnored();
    CharacterTooltipContext CreateTooltipContext();
}
}
