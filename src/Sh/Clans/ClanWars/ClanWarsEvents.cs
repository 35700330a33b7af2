/*
 * Exposes two clan war notifications with methods that raise them. Raising an event with no
 * subscribers does nothing.
 */
using System;

namespace Sh.Clans.ClanWars
{
    public class ClanWarsEvents
    {
        public event Action CommandToServerSentOrReceived;
        public event Action ShortClanWarStateChanged;

        public void CallStateChanged()
        {
            if (ShortClanWarStateChanged != null)
            {
                ShortClanWarStateChanged();
            }
        }

        public void CallCommandToServerSentChanged()
        {
            if (CommandToServerSentOrReceived != null)
            {
                CommandToServerSentOrReceived();
            }
        }
    }
}
