/*
 * Drives PvPController by seeding PvP points with Init, pushing a PvpPointInfoResponse through
 * RefreshPvpInfo and reading the points back. It also checks that adding InputTextValidator to an
 * InputField makes the field's onValidateInput reject emoji and symbols while letters and digits
 * pass.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.UI.BattleMap;
using Sh.UI.Helpers;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using PvpPoint = Sh.ServerInteraction.TravelMapResponse.Types.PvpPoint;

namespace Game.Tests
{
	/// <summary>
	/// UI framework jobs: the battle map's PvP opponents refreshed from a point info response, and
	/// the text input filter that keeps emoji out of typed names and messages.
	/// </summary>
	public class UITests
	{
		/// <summary>
		/// Builds an opponent with only an id and a name set, leaving the other Character parts and
		/// the clan info null; the tests compare only Character.Id.
		/// </summary>
		private static CharacterWithClanInfo Opponent(int id, string name)
		{
			return new CharacterWithClanInfo(new Character(id, name, null, null, null, null, null, null), null);
		}

		private static PvpPointInfoResponse InfoFor(int pointId, CharacterWithClanInfo opponent)
		{
			return new PvpPointInfoResponse(new PvpPointInfo(pointId, opponent, null, null, null, null, null, null, null, null));
		}

		[Fact]
		public void RefreshPvpInfo_ReplacesOnlyThatPointsOpponent_AndTellsTheScreen()
		{
			var controller = new PvPController();
			controller.Init(new List<PvpPoint> { new PvpPoint(10, Opponent(1, "one")), new PvpPoint(20, Opponent(2, "two")) });
			PvpPointInfoResponse told = null;
			controller.PvpInfoUpdated += response => told = response;

			PvpPointInfoResponse info = InfoFor(20, Opponent(3, "three"));
			controller.RefreshPvpInfo(info);

			Assert.Equal(3, controller.GetPvpPointByTravelPointId(20).Opponent.Character.Id);
			Assert.Equal(1, controller.GetPvpPointByTravelPointId(10).Opponent.Character.Id);
			// Refreshing must keep the points in their Init order instead of removing and
			// re-adding the updated one.
			Assert.Equal(new[] { 10, 20 }, controller.GetPvpPoints().ConvertAll(p => p.PointId));
			// The event must pass on the same response object that was refreshed, not a copy.
			Assert.Same(info, told);
		}

		[Fact]
		public void RefreshPvpInfo_ForAPointNotOnTheMap_ChangesNothing()
		{
			var controller = new PvPController();
			controller.Init(new List<PvpPoint> { new PvpPoint(10, Opponent(1, "one")) });

			controller.RefreshPvpInfo(InfoFor(99, Opponent(3, "three")));
			// A null response must be ignored rather than throw.
			controller.RefreshPvpInfo(null);

			Assert.Single(controller.GetPvpPoints());
			Assert.Equal(1, controller.GetPvpPointByTravelPointId(10).Opponent.Character.Id);
			Assert.False(controller.HasPvpPointByTravelPointId(99));
		}

		[Fact]
		public void InputTextValidator_DropsEmojiAndSymbols_KeepsLettersAndDigits()
		{
			var field = new GameObject("Input").AddComponent<InputField>();
			field.gameObject.AddComponent<InputTextValidator>();

			// A validator that returns '\0' tells the InputField to drop the typed character; any
			// other returned character is inserted.
			Assert.Equal('a', field.onValidateInput("", 0, 'a'));
			Assert.Equal('Я', field.onValidateInput("", 0, 'Я'));
			Assert.Equal('7', field.onValidateInput("", 0, '7'));
			Assert.Equal('\0', field.onValidateInput("", 0, '\u2600')); // ☀
			Assert.Equal('\0', field.onValidateInput("", 0, '\u00A9')); // ©
			// Emoji outside the basic plane arrive as two UTF-16 surrogates, so rejecting the
			// first half keeps them out.
			Assert.Equal('\0', field.onValidateInput("", 0, '\uD83D')); // half of a surrogate pair
		}
	}
}
