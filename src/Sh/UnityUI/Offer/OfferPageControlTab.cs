/*
 * Drives one tab of the offer page. Init stores the offer content and hands the tab to it through
 * ShowInTab, and SetIcon and SetExpiredTime fill the tab's icon and countdown. SetIcon shows a
 * throbber until the icon has loaded. SetExpiredTime runs a countdown coroutine that updates once
 * per second, and the tab keeps it so OnEnable can restart it after the object is reactivated.
 * Offers that need a clan emblem subscribe the tab to clan events in Init and unsubscribe it in
 * OnDestroy. Select and Deselect only apply one of two serialized visual states.
 */
using System;
using System.Collections;
using Scripts.UnityUI.Dialogs.Clans;
using Sh;
using Sh.Offers;
using Sh.ResourceLoading.Icons;
using static Sh.ServerInteraction.ClanInfo.Types;
using Sh.UnityUI.Offer;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Offer
{
	public class OfferPageControlTab : MonoBehaviour
	{
		[SerializeField]
		private Image _glow;
		[SerializeField]
		private Image _background;
		[SerializeField]
		private Image _icon;
		[SerializeField]
		private GameObject _throbber;

		[SerializeField]
		private Text _timeLeftLabel;

		[SerializeField]
		private SelectedState _selectedState;
		[SerializeField]
		private SelectedState _deselectedState;

		[SerializeField]
		private RectTransform _clanEmblemBack;
		[SerializeField]
		private ClanEmblemView _emblemPrefab;

		public IOfferPageContent Offer { get; private set; }

		private Action<OfferPageControlTab> _onClick;
		/// <summary>
		/// The same iterator is kept so that restarting it continues the countdown where it
		/// stopped, since Unity stops coroutines when the object is deactivated.
		/// </summary>
		private IEnumerator _updateTimeLeftRoutined;

		private void OnEnable()
		{
			if (_updateTimeLeftRoutined != null)
			{
				StartCoroutine(_updateTimeLeftRoutined);
			}
		}

		/// <summary>
		/// A null offer is allowed: the label is cleared and no emblem or event subscription is set
		/// up, which OnDestroy also checks for.
		/// </summary>
		public void Init(IOfferPageContent offer, Action<OfferPageControlTab> onClick)
		{
			Offer = offer;
			_timeLeftLabel.text = string.Empty;
			if (Offer != null)
			{
				_clanEmblemBack.gameObject.SetActive(Offer.NeedShowClanEmblem());
				Offer.ShowInTab(this);
				TryShowClanEmblem();
			}
			_onClick = onClick;
		}

		private void TryShowClanEmblem()
		{
			if (Offer.NeedShowClanEmblem())
			{
				Main.Instance.Session.ClanManager.EventDispatcher.PlayerClanChanged +=
					RefreshEmblem;
				Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan += RefreshEmblem;
				RefreshEmblem();
			}
		}

		private void RefreshEmblem()
		{
			// The emblem colour is always white. Without a clan, a fixed default emblem is used.
			var view = Instantiate(_emblemPrefab, _clanEmblemBack);
			if (Main.Instance.Session.ClanManager.IsPlayerInClan())
			{
				view.Init(Main.Instance.Session.ClanManager.GetPlayerClan().Emblem, "#FFFFFF");
			}
			else
			{
				view.Init(new ClanEmblem(1, 3, 11, 102), "#FFFFFF");
			}
		}

		private void OnDestroy()
		{
			if (Offer == null)
			{
				return;
			}
			if (Offer.NeedShowClanEmblem())
			{
				Main.Instance.Session.ClanManager.EventDispatcher.PlayerClanChanged -=
					RefreshEmblem;
				Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan -= RefreshEmblem;
			}
		}

		public void SetIcon(string iconName, bool nativeSize = true, float? alpha = null)
		{
			// Reuses a loader already on the object, so repeated SetIcon calls do not add more
			// components.
			RawIconLoader loader = GetComponent<RawIconLoader>() ?? gameObject.AddComponent<RawIconLoader>();
			_icon.gameObject.SetActive(false);
			_throbber.SetActive(true);
			loader.Load(_icon, () =>
			{
				_icon.gameObject.SetActive(true);
				_throbber.SetActive(false);
				if (nativeSize)
				{
					_icon.SetNativeSize();
				}
				else
				{
					_icon.preserveAspect = true;
				}

				// A null alpha keeps the icon's current alpha; only the alpha channel is ever
				// changed.
				_icon.color = new Color(_icon.color.r, _icon.color.g, _icon.color.b, alpha ?? _icon.color.a);
			}, iconName);
		}

		public void SetExpiredTime(bool isOneShot, int expiredTime)
		{
			// Stops any earlier countdown first, so two coroutines never write to the label.
			if (_updateTimeLeftRoutined != null)
			{
				StopCoroutine(_updateTimeLeftRoutined);
			}
			if (isOneShot)
			{
				_timeLeftLabel.gameObject.SetActive(false);
			}
			else
			{
				_timeLeftLabel.gameObject.SetActive(true);
				_updateTimeLeftRoutined = UpdateTimeLeftRoutined(expiredTime);
				// StartCoroutine needs an active object, so an inactive tab only stores the
				// iterator and OnEnable starts it later.
				if (gameObject.activeInHierarchy)
				{
					StartCoroutine(_updateTimeLeftRoutined);
				}
			}
		}

		private IEnumerator UpdateTimeLeftRoutined(int expiredTime)
		{
			while (true)
			{
				// Both values are in server seconds. For example, expiredTime 1000 at server time
				// 940 gives 60 seconds left. At zero or below, the expired text is shown and the
				// loop ends.
				int timeLeft = expiredTime - GameTime.ServerTime;
				if (timeLeft > 0)
				{
					_timeLeftLabel.text = DateUtils.FormatSeconds(timeLeft, 2);
				}
				else
				{
					_timeLeftLabel.text = Localization.Get("LID.OfferDialog.TimeLeft.Expired");
					yield break;
				}
				yield return new WaitForSeconds(1f);
			}
		}

		public void OnClick()
		{
			if (_onClick != null)
			{
				_onClick(this);
			}
		}

		public int PageIndex
		{
			get { return 0; }
		}

		public void Select()
		{
			_selectedState.Apply(this);
		}

		public void Deselect()
		{
			_deselectedState.Apply(this);
		}

		[Serializable]
		private class SelectedState
		{
			[SerializeField]
			private bool _glowNeeded;
			[SerializeField]
			private Sprite _background;
			[SerializeField]
			private Color _timeLeftLabelColor;

			public void Apply(OfferPageControlTab tab)
			{
				tab._glow.gameObject.SetActive(_glowNeeded);
				tab._background.sprite = _background;
				tab._timeLeftLabel.color = _timeLeftLabelColor;
			}
		}
	}
}
