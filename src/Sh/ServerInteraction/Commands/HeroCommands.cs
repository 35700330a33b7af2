namespace Sh.ServerInteraction.Commands
{
	/// <summary>
	/// Tells the server of the hero changes that HeroManipulator has already made locally: the
	/// hero's name, a constellation item's upgrade and the relics placed in or taken out of slots.
	/// </summary>
	public static class HeroCommands
	{
		public static void SetHeroName(string newName)
		{
			ServerConnector.Instance.Send(new ExtendedGameRequest<SetHeroNameRequest>(
				BaseRequest.Types.Type.SET_HERO_NAME,
				SetHeroNameRequest.Cmd,
				new SetHeroNameRequest(newName)));
		}

		/// <summary>
		/// Stamped with the server time, as the upgrade spends resources.
		/// </summary>
		public static void UpgradeItem(int itemId)
		{
			ServerConnector.Instance.Send(new ExtendedGameRequest<UpgradeConstellationItemRequest>(
				BaseRequest.Types.Type.UPGRADE_CONSTELLATION_ITEM,
				GameTime.ServerTime,
				UpgradeConstellationItemRequest.Cmd,
				new UpgradeConstellationItemRequest(itemId)));
		}

		public static void SetItemToSlot(int itemId, int slotIndex)
		{
			SendRelicToSlot(itemId, slotIndex);
		}

		/// <summary>
		/// A relic request without a slot index takes the relic out of its slot.
		/// </summary>
		public static void RemoveItemFromSlot(int itemId)
		{
			SendRelicToSlot(itemId, null);
		}

		private static void SendRelicToSlot(int itemId, int? slotIndex)
		{
			ServerConnector.Instance.Send(new ExtendedGameRequest<SetRelicToSlotRequest>(
				BaseRequest.Types.Type.SET_RELIC_TO_SLOT,
				SetRelicToSlotRequest.Cmd,
				new SetRelicToSlotRequest(itemId, slotIndex)));
		}
	}
}
