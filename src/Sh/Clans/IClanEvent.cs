/*
 * Contract for a clan event with an id and creation time that is performed at init or at runtime,
 * disposed, and turned into a chat message.
 */
using Sh.Chat;

namespace Sh.Clans
{

public interface IClanEvent
{
    long Id { get; }
    int CreateTime { get; }

    void PerformOnInit(ClanEventPerformContext context);
    void PerformOnRuntime(ClanEventPerformContext context);
    void Dispose(ClanEventPerformContext context);

    IChatMessage CreateClanChatMessage();
    bool IsExpired();
}
}
