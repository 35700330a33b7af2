/*
 * Tests UI pieces, mostly without the running game. The PvPController tests seed points through
 * Init, call RefreshPvpInfo and check the points and the event afterwards. The blur test wires
 * private fields through Set and steps the booted game so the one-frame delay passes. The
 * validator test calls the onValidateInput that adding InputTextValidator to the field puts in
 * place.
 */
using System.Collections.Generic;
using System.Reflection;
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
	/// UI framework jobs: the battle map's PvP opponents refreshed from a point info response, the
	/// text input filter that keeps emoji out of typed names and messages, and the blurred
	/// background behind dialogs in the booted game.
	/// </summary>
	[Collection(BootedGame.Name)]
	public class UITests
	{
		/// <summary>
		/// Used only by the blur test, which needs real frames.
		/// </summary>
		private readonly BootedGame _game;

		public UITests(BootedGame game)
		{
			_game = game;
		}

		/// <summary>
		/// Finds only non-public instance fields declared on the object's own runtime type; for a
		/// name it does not find, GetField gives null and the SetValue call throws.
		/// </summary>
		private static void Set(object target, string name, object value)
		{
			target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
		}

		private static CharacterWithClanInfo Opponent(int id, string name)
		{
			// Only the id and the name are set; the other character values stay null.
			return new CharacterWithClanInfo(new Character(id, name, null, null, null, null, null, null), null);
		}

		private static PvpPointInfoResponse InfoFor(int pointId, CharacterWithClanInfo opponent)
		{
			// Carries only the point id and the opponent.
			return new PvpPointInfoResponse(new PvpPointInfo(pointId, opponent, null, null, null, null, null, null, null, null));
		}

		[Fact]
		public void RefreshPvpInfo_ReplacesOnlyThatPointsOpponent_AndTellsTheScreen()
		{
			var controller = new PvPController();
			// Two points, 10 and 20, whose opponents have ids 1 and 2.
			controller.Init(new List<PvpPoint> { new PvpPoint(10, Opponent(1, "one")), new PvpPoint(20, Opponent(2, "two")) });
			PvpPointInfoResponse told = null;
			controller.PvpInfoUpdated += response => told = response;

			PvpPointInfoResponse info = InfoFor(20, Opponent(3, "three"));
			controller.RefreshPvpInfo(info);

			// Point 20 now holds opponent 3, point 10 keeps opponent 1, and the list keeps its
			// order of 10 then 20.
			Assert.Equal(3, controller.GetPvpPointByTravelPointId(20).Opponent.Character.Id);
			Assert.Equal(1, controller.GetPvpPointByTravelPointId(10).Opponent.Character.Id);
			Assert.Equal(new[] { 10, 20 }, controller.GetPvpPoints().ConvertAll(p => p.PointId));
			Assert.Same(info, told);
		}

		[Fact]
		public void RefreshPvpInfo_ForAPointNotOnTheMap_ChangesNothing()
		{
			var controller = new PvPController();
			controller.Init(new List<PvpPoint> { new PvpPoint(10, Opponent(1, "one")) });

			// An id that is not on the map and a null response must both be ignored without an
			// exception.
			controller.RefreshPvpInfo(InfoFor(99, Opponent(3, "three")));
			controller.RefreshPvpInfo(null);

			Assert.Single(controller.GetPvpPoints());
			Assert.Equal(1, controller.GetPvpPointByTravelPointId(10).Opponent.Character.Id);
			Assert.False(controller.HasPvpPointByTravelPointId(99));
		}

		[Fact]
		public void BlurredBackground_ShownAFrameLate_StaysFirstAsItsOwnerAsked()
		{
			// A display whose image is its second child, and an owner that shows it a frame late,
			// first among its siblings, as their prefabs set them.
			var holder = new GameObject("BlurDisplay");
			// Both objects stay inactive while they are wired, so their start-up callbacks run
			// only after the private fields are set.
			holder.SetActive(false);
			// This child comes first, so the image starts at sibling index 1.
			new GameObject("Before").transform.SetParent(holder.transform, false);
			var image = new GameObject("Blur").AddComponent<RawImage>();
			image.transform.SetParent(holder.transform, false);
			var display = holder.AddComponent<Sh.UnityUI.BlurredBackgroundDisplay>();
			Set(display, "_target", image);
			var ownerObject = new GameObject("BlurOwner");
			ownerObject.SetActive(false);
			var owner = ownerObject.AddComponent<Sh.UnityUI.BlurredBackground>();
			Set(owner, "_customBackgroundDisplay", display);
			Set(owner, "_delayOneFrame", true);
			// Asked before activation; the delayed show must still respect it.
			owner.SetAsFirstSibling();
			holder.SetActive(true);
			ownerObject.SetActive(true);

			// Three steps cover the one-frame delay and the show.
			_game.Step(3);
			Assert.NotNull(image.texture);
			Assert.Equal(0, image.transform.GetSiblingIndex());
			// The owner is destroyed before the display, with a step after each.
			Object.Destroy(ownerObject);
			_game.Step(1);
			Object.Destroy(holder);
			_game.Step(1);
		}

		[Fact]
		public void InputTextValidator_DropsEmojiAndSymbols_KeepsLettersAndDigits()
		{
			var field = new GameObject("Input").AddComponent<InputField>();
			field.gameObject.AddComponent<InputTextValidator>();

			// A returned '\0' means the character is dropped; letters of any script, such as
			// Cyrillic, and digits pass unchanged.
			Assert.Equal('a', field.onValidateInput("", 0, 'a'));
			Assert.Equal('Я', field.onValidateInput("", 0, 'Я'));
			Assert.Equal('7', field.onValidateInput("", 0, '7'));
			Assert.Equal('\0', field.onValidateInput("", 0, '\u2600')); // ☀
			Assert.Equal('\0', field.onValidateInput("", 0, '\u00A9')); // ©
			// A lone high surrogate: emoji outside the basic plane arrive as surrogate pairs, so
			// each half is dropped as it is typed.
			Assert.Equal('\0', field.onValidateInput("", 0, '\uD83D')); // half of a surrogate pair
		}
	}
}
