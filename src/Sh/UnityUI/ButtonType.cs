/*
 * Names UI button kinds, with some numbers fixed by explicit values.
 */
namespace Sh.UnityUI
{
	public enum ButtonType
	{
		Shop,
		CancelRoomPurchase,
		UpgradeRoom,
		ToBattle,
		/// <summary>
		/// Nothing is named 4. The explicit values here and at RoomInfo, Storage and Gemstone
		/// restart the count, which leaves 8, 9, 14 and 37 unnamed.
		/// </summary>
		ForceBuildFree = 5,
		ForceBuild,
		RemoveObstacle,
		RoomInfo = 10,
		EditLocation,
		VisitGoHome,
		VisitAttack,
		Storage = 15,
		Quests,
		Settings,
		Caravan,
		Achievements,
		Rating,
		AttackLog,
		Chat,
		Arsenal,
		Repair,
		Craft,
		SpellFactory,
		SpellUpgradeFactory,
		CancelGrade,
		Train,
		StopServer,
		UpdateGameAvailable,
		News,
		Clan,
		Offers,
		GlobalHealing,
		Trophy,
		Gemstone = 38,
		ClanWars,
		ClanWarsActive,
		DecreaseTrainingByWathingAds,
		Captcha,
		CustomizeCastle
	}
}
