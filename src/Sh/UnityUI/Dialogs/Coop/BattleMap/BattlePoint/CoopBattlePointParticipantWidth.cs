namespace Sh.UnityUI.Dialogs.Coop.BattleMap.BattlePoint
{
	/// <summary>
	/// Width of the participant panel on a battle point.
	/// </summary>
	public enum CoopBattlePointParticipantWidth
	{
		Default,
		Short, // условный SOLO до бг 251, который знает только текст
		Large // восполнение недостающим описанием точки при неактивных модификаторах
	}
}
