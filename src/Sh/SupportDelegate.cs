/*
 * Keeps a shared flag for replied support tickets, set from a string message, and raises
 * TicketResponse whenever the flag changes or is reset.
 */
using System;
using UnityEngine;

namespace Sh
{
	public class SupportDelegate : MonoBehaviour
	{
		public static bool HasRepliedTickets { get; private set; }
        public static event Action TicketResponse;

        public static void Reset()
        {
            HasRepliedTickets = false;
            TicketResponse?.Invoke();
        }

		public void SupportTicketCheck(string value)
		{
            // Text that does not parse gives false, which clears the flag.
            bool.TryParse(value, out var newValue);
            if (HasRepliedTickets == newValue)
            {
                return;
            }
            HasRepliedTickets = newValue;
            TicketResponse?.Invoke();
        }
	}
}
