using System;

namespace Sh.UnityUI
{
	/// <summary>
	/// The player's game id for the screens that show it, with the news of its change
	/// (authorization sets it through Game.SetGameId).
	/// </summary>
	public class GameIdHolder
	{
		public static readonly GameIdHolder Instance = new GameIdHolder();

		public event Action<int> OnGameIdChanged;

		public bool HasGameId { get; private set; }

		public int GameId { get; private set; }

		public void SetGameId(int gameId)
		{
			GameId = gameId;
			HasGameId = true;
			if (OnGameIdChanged != null)
				OnGameIdChanged(gameId);
		}
	}
}
