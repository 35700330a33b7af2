/*
 * HUD for a scouted location: it shows our resources without the diamonds button and lists the win
 * rewards, the rating changes for a win and a defeat, and an optional clan resource gain, with the
 * defeat panel placed below the reward list.
 */
using System;
using Sh.UnityUI.Screens.BattleMap;
using Sh.UnityUI.Tutorial;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Sh.UnityUI.Screens.Components
{
	public class ScoutScreenHUD : ScreenHUD
	{
		[SerializeField] private Text _winRatingText;
		[SerializeField] private Text _winClanResourceText;
		[SerializeField] private GameObject _winClanResourceObject;
		[SerializeField] private RectTransform _pricesContainer;
		[SerializeField] private PriceView _pricePrefab;
		
		[SerializeField] private RectTransform _defeatPanel;
		[SerializeField] private Text _defeatRating;
		
		private ScoutedLocation _location;

		/// <summary>
		/// Does not call the base Start, and relies on Init having set _location beforehand.
		/// </summary>
		protected override void Start ()
		{
			FullScreenResources res = Main.Instance.AddResourceProgressBarsTo(transform, _location.OurResources, true);
			res.SetGridAnchoredPositionX(-30);
			res.SetDiamondsButtonVisible(false);

			InitRewards();
		}
		
		public override void Init(Action onLevelClicked, LevelBar.LevelBarType type)
		{
			_location = Game.Instance.Location as ScoutedLocation;
			
			base.Init(onLevelClicked, type);
		}

		private void InitRewards()
		{
			foreach (var win in _location.PvpPointInfo.WinRewards.ValuesList)
			{
				// Rewards for resource types absent from our maximums are skipped.
				if (!_location.OurResources.Max.Contains(win.Type))
					continue;
				
				var priceView = Instantiate(_pricePrefab);
				priceView.Init(win.Type, win.Value, Color.white);
				priceView.transform.SetParent(_pricesContainer, false);
			}
			
			_winRatingText.text = StringUtils.FormatInt(_location.PvpPointInfo.RatingDelta.WinDelta);
			_defeatRating.text = StringUtils.FormatInt(_location.PvpPointInfo.RatingDelta.LoseDelta);

			// Each shown reward moves the panel down 54 units: with three rewards, its centre sits
			// 162 below the container's position plus half the panel's height.
			_defeatPanel.position = new Vector3(_defeatPanel.position.x, _pricesContainer.position.y - _pricesContainer.childCount * 54 - _defeatPanel.sizeDelta.y / 2);
			
			if (_location.PvpPointInfo.HasClanResourceDelta)
			{
				_winClanResourceObject.SetActive(true);
				_winClanResourceText.text = StringUtils.FormatInt(_location.PvpPointInfo.ClanResourceDelta);
			}
			else
			{
				_winClanResourceObject.SetActive(false);
			}
		}
	}
}
