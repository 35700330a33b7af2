/*
 * Enumerates the kinds of push notification the game can raise. Each member is given an explicit
 * integer value, so every kind maps to a fixed number.
 */
using UnityEngine;

namespace Sh.Settings
{
	public enum PushNotificationType
	{
		GIFT_WAS_DELIVERED = 0,
		YOU_WHERE_ATTACKED = 1,
		NEW_PVP_OPPONENTS = 2,
		NEW_INVASIONS = 3,
		PORTAL_TOP_AWARD = 4,
		CUSTOM = 5,
		PLAYER_RECEIVE_INVITE_TO_CLAN = 6,
		JOIN_CLAN_REQUEST_WAS_ACCEPTED = 7,
		PLAYER_BACK_7_14 = 8,
		PLAYER_BACK_30 = 9,
		TOURNEY_STARTED = 10,
		CLAN_WAR_STARTED = 11,
		CLAN_WAR_PERSONAL_REWARD = 12,
		/// <summary>
		/// Values jump from 12 to 65 here; because every value is explicit, adding or reordering
		/// members leaves the existing numbers unchanged.
		/// </summary>
		CONSTRUCTION = 65,
		UPGRADE = 66,
		TRAINING = 67,
		PRODUCTION = 68,
		MATURING = 69,
		BIRTH = 70,
		CAN_SEND_UNIT_TO_BARRACKS = 71,
		PORTAL_AVAILABLE = 72,
		PORTAL_BATTLES_CLOSING = 73,
		PORTAL_BATTLES_CLOSED = 74,
		AUTO_CLICKER_CONTRACT_EXPIRES_SOON = 75,
		AUTO_CLICKER_CONTRACT_EXPIRED = 76,
		PREMIUM_ACCOUNT_WILL_EXPIRE_SOON = 77,
		STORAGE_FILLED = 78,
		AUTO_CLICKER_TRAIN_MAX_LEVEL_ACHIEVED = 79
	}
}
