/*
 * Declares profile presents data: received and purchased lists, available groups, recipient,
 * button visibility, an own-profile check, updates for unavailable presents and a send check for
 * one present.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;

namespace Sh.UnityUI
{
	public interface IProfilePresentsData
	{
		IEnumerable<IPresentData> GetReceivedPresents();

		IEnumerable<IPresentData> GetPurchasedPresents();

		List<int> GetAvailableGroups();

		CharacterWithClanInfo GetRecipient();

		string GetEmptyReceivedMessagesLid();

		bool IsSendPresentButtonVisible();

		bool IsRemovePresentButtonVisible();

		bool IsOurProfile();

		void UpdateUnavailablePresents(IEnumerable<int> unavailablePresents);

		bool CheckSendRestrictions(IPresentData present);
	}
}
