/*
 * Base data for a profile's presents. The constructor converts the server's present data into
 * client present objects and stores them in the session's shared presents controller: received
 * presents under the recipient's character id, purchased ones as reserved presents. It also keeps
 * the available present groups and the ids of presents that cannot be sent. Received presents are
 * read back from the controller, so they reflect whatever was last stored for that character.
 * Subclasses decide the empty message and button visibility.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;

namespace Sh.UnityUI
{
	public abstract class ProfilePresentsData : IProfilePresentsData
	{
		#region Fields

		/// <summary>
		/// A shared empty list, passed to the controller when the server sent no present data.
		/// </summary>
		private static readonly List<IPresentData> EmptyPresentsList = new List<IPresentData>();
		
		private readonly CharacterWithClanInfo _recipient;
		
		private readonly List<int> _availableGroups = new List<int>();
		private readonly List<int> _unavailablePresents = new List<int>();

		#endregion
		
		public abstract string GetEmptyReceivedMessagesLid();
		public abstract bool IsSendPresentButtonVisible();
		public abstract bool IsRemovePresentButtonVisible();
		public abstract bool IsOurProfile();

		protected ProfilePresentsData(PlayerProfileData.Types.PresentData data, CharacterWithClanInfo recipient)
		{
			_recipient = recipient;

			// With no data, reserved presents are emptied, while received presents and the
			// unavailable list are left as they were.
			if (data == null)
			{
				_availableGroups.Clear();
				Presents.SetReservedPresents(EmptyPresentsList);
				return;
			}
			
			var presents = new List<IPresentData>(data.ReceivedPresentsList.Count);
			for (var i = 0; i < data.ReceivedPresentsList.Count; i++)
			{
				var serverPresent = data.ReceivedPresentsList[i];
				var present = DataHelper.Presents.GetPresent(serverPresent.PresentId);
				// Received entries with an id unknown to local settings, or without view data, are
				// skipped without notice.
				if (present == null)
				{
					continue;
				}

				if (!present.HasViewData())
				{
					continue;
				}

				var proto = present.ToProto();
				presents.Add(new PresentData(proto, serverPresent));
			}
			Presents.SetReceivedPresents(recipient.Character.Id, presents);
			
			
			// Purchased entries skip only unknown ids; unlike received ones, they are not filtered
			// by view data.
			var presentsPurchased = new List<IPresentData>(data.PurchasedPresentsList.Count);
			for (var i = 0; i < data.PurchasedPresentsList.Count; i++)
			{
				var presentId = data.PurchasedPresentsList[i];
				var present = DataHelper.Presents.GetPresent(presentId);

				if (present == null)
				{
					continue;
				}
				
				var proto = present.ToProto();
				presentsPurchased.Add(new PresentData(proto));
			}
			
			Presents.SetReservedPresents(presentsPurchased);
			
			_availableGroups.Clear();
			_availableGroups.AddRange(data.AvailableGroupsList);

			_unavailablePresents.Clear();
			_unavailablePresents.AddRange(data.UnAvailablePresentsList);
		}
		
		protected IPresentsController Presents
		{
			get { return Main.Instance.Session.Presents; }
		}

		public IEnumerable<IPresentData> GetReceivedPresents()
		{
			return Presents.GetReceivedPresents(_recipient.Character.Id);
		}

		/// <summary>
		/// Returns nothing by default; subclasses can override it.
		/// </summary>
		public virtual IEnumerable<IPresentData> GetPurchasedPresents()
		{
			yield break;
		}

		public List<int> GetAvailableGroups()
		{
			// Returns the internal list itself, so changes made by callers change this object's
			// state.
			return _availableGroups;
		}

		public CharacterWithClanInfo GetRecipient()
		{
			return _recipient;
		}

		public void UpdateUnavailablePresents(IEnumerable<int> unavailablePresents)
		{
			_unavailablePresents.Clear();
			_unavailablePresents.AddRange(unavailablePresents);
		}

		public bool CheckSendRestrictions(IPresentData present)
		{
			// A present can be sent unless its id is in the unavailable list; an empty list allows
			// every present.
			return !_unavailablePresents.Contains(present.GetId());
		}
	}
}
