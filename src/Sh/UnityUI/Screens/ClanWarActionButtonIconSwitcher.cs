/*
 * Swaps an image's sprite between two serialized sprites depending on whether the player is in a
 * clan whose short clan-war info reports fighting. It refreshes once on enable and again on each
 * ShortClanWarStateChanged event, and unsubscribes on disable; both steps are skipped while
 * Main.Instance is null.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens
{
	public class ClanWarActionButtonIconSwitcher : MonoBehaviour
	{
		[SerializeField] private Sprite _hasClanWar;
		[SerializeField] private Sprite _noClanWar;
		[SerializeField] private Image       _image;

		private void OnEnable()
		{
			if (Main.Instance == null)
			{
				return;
			}
			RefreshButton();
			Main.Instance.Session.ClanManager.ClanWars.Events.ShortClanWarStateChanged += RefreshButton;
		}

		private void OnDisable()
		{
			if (Main.Instance == null)
			{
				return;
			}
			Main.Instance.Session.ClanManager.ClanWars.Events.ShortClanWarStateChanged -= RefreshButton;
		}

		private void RefreshButton()
		{
			_image.sprite = HasFightingClanWar() ? _hasClanWar : _noClanWar;
		}

		private static bool HasFightingClanWar()
		{
			return Main.Instance.Session.ClanManager.IsPlayerInClan() && Main.Instance.Session.ClanManager.ClanWars.ShortInfo.IsFighting();
		}
	}
}
