/*
 * Declares one rating top entry filled from a server entry and a place, comparable with other
 * records.
 */
using System;
using Sh.ServerInteraction;

namespace Sh.Festivals.RatingTop
{
    public interface IRatingTopRecord : IComparable<IRatingTopRecord>
    {
        int Place { get; }

        void InitFromSerialized(TopEntry topEntry, int place);

        int CharacterId { get; }

        int Score { get; }
    }
}
