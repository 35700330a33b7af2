/*
 * Season leaderboard page that switches between the current and previous period. Init subscribes
 * to period events and time ticks, then selects the current period. SelectPeriod resets the view,
 * shows the throbber and requests the top list unless the info is already updated, remembering
 * which period was asked for so the pending callback can be removed on a switch or on disable.
 * OnShowPeriodTop turns players into carousel items, interleaves reward bands and, for the current
 * period, shows the player's own score. OnDestroy undoes the subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Crusade;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Crusade.Components;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Crusade.Pages
{
  public class CrusadePageSeasonTop : SlidingDialogPage
  {
    [SerializeField] private CrusadePeriodTopCarousel _carousel;
    [SerializeField] private RectTransform _throbber;
    [SerializeField] private CrusadePeriodTopPlayerPanel _myScorePanel;
    [SerializeField] private Text _periodLabel;
    [SerializeField] private RectTransform _currentPeriodView;
    [SerializeField] private RectTransform _previousPeriodView;
    [SerializeField] private Text _currentPeriodLeftTime;
    [SerializeField] private RectTransform _myScoreContainer;

    private Action _backButtonCallback;
    private CrusadeTopPeriodsInfo _info;
    private bool _currentPeriodSelected;
    /// <summary>
    /// Start time of the period whose request is still pending; null when none is outstanding.
    /// </summary>
    private int? _currentRequestedPeriod;

    public override string GetCaption()
    {
      return Localization.Get("LID.Crusade.GemstoneCove");
    }

    public void Init(CrusadeTopPeriodsInfo periodInfo, Action backButtonCallback)
    {
      _info = periodInfo;
      // These subscriptions are removed in OnDestroy, not OnDisable, so they stay active while the
      // page is hidden.
      _info.SeasonPeriodExpired += OnSeasonExpired;
      _info.SeasonPeriodChanged += OnSeasonChanged;
      _backButtonCallback = backButtonCallback;
      _carousel.gameObject.SetActive(false);
      _throbber.gameObject.SetActive(true);
      Main.Instance.TimeUpdater.TimeStepPerformed += TimeStepTick;
      SelectPeriod(true);
    }

    private void OnSeasonExpired()
    {
      // When the season period expires, the view falls back to the previous period.
      SelectPeriod(false);
    }

    private void OnSeasonChanged()
    {
      SelectPeriod(_currentPeriodSelected);
    }
    
    private void TimeStepTick()
    {
      if (_currentPeriodSelected)
      {
        SetLeftTime();
      }
    }    

    private void SetLeftTime()
    {
      // Clamped at 0, so a reset time already in the past shows the wait text.
      var timeLeft = Math.Max(_info.CurrentPeriodEndTime - GameTime.ServerTime, 0);
      _currentPeriodLeftTime.text = timeLeft > 0
        ? DateUtils.FormatSeconds(timeLeft, 3)
        : Localization.Get("LID.TourneyScreen.Wait");
    }

    private void SelectPeriod(bool currentPeriod)
    {
      // Removes the callback of any earlier request, so a late answer cannot overwrite the newly
      // selected period.
      DisposeRequestCallback();
      _currentPeriodSelected = currentPeriod;
      _carousel.gameObject.SetActive(false);
      _throbber.gameObject.SetActive(true);
      _periodLabel.text = GetTextForselectedPeriod();
      _currentPeriodView.gameObject.SetActive(_currentPeriodSelected);
      _previousPeriodView.gameObject.SetActive(!_currentPeriodSelected);
      _myScoreContainer.gameObject.SetActive(_currentPeriodSelected);
      if (_currentPeriodSelected)
      {
        SetLeftTime();
      }
      if (_info.IsUpdated)
      {
        return;
      }
      // Stored before the request, so a callback that fires immediately clears it again in
      // OnShowPeriodTop.
      _currentRequestedPeriod = PeriodStartTime;
      _info.TryGetPeriodTop(PeriodStartTime, OnShowPeriodTop);
    }
    
    public int PeriodStartTime => _currentPeriodSelected ? _info.CurrentPeriodStartTime : _info.PreviousPeriodStartTime;

    private string GetTextForselectedPeriod()
    {
      return Localization.Get(_currentPeriodSelected ? "LID.Crusade.PeriodTop.Current" : "LID.Crusade.PeriodTop.Previous");
    }

    private void OnDisable()
    {
      DisposeRequestCallback();
    }

    private void DisposeRequestCallback()
    {
      if (_currentRequestedPeriod != null)
      {
        _info.RemoveCallback(_currentRequestedPeriod.Value, OnShowPeriodTop);
      }
      _currentRequestedPeriod = null;
    }

    private void OnShowPeriodTop(List<CrusadeTopPlayer> list, bool showFakeRewards)
    {
      // The request is answered, so nothing is left for DisposeRequestCallback to remove.
      _currentRequestedPeriod = null;
      _throbber.gameObject.SetActive(false);
      var items = list.Select(item => new CrusadePeriodTopCarouselItem.ItemData(item)).ToList();

      AddRewardsToList(items, showFakeRewards);
      _carousel.gameObject.SetActive(true);
      _carousel.Init(items);

      if (_currentPeriodSelected)
      {
        _myScorePanel.Show(_info.MyScore);
      }
    }
    
    /// <summary>
    /// Uses fake rewards only when they are asked for and configured. Rewards are sorted by place
    /// from largest to smallest, and each is paired with prevPlace: TopSize for the lowest-ranked
    /// reward, otherwise one less than the next reward's place. With TopSize 100 and rewards at 1,
    /// 4 and 11, this gives (11,100), (4,10) and (1,3), which are then reversed into ascending
    /// order.
    /// </summary>
    private void AddRewardsToList(IList<CrusadePeriodTopCarouselItem.ItemData> items, bool showFakeRewards)
    {
      var emptyRewardSpaces = new List<CrusadePeriodTopCarouselItem.ItemData>();
      var settings = DataHelper.Crusade.GetCrusadeTop();
      var rewardsSource = showFakeRewards && !settings.FakeTopRewardsNullOrEmpty ? settings.FakeTopRewardsList : settings.PlaceRewardsList;
      var rewards = rewardsSource.ToList();
      rewards.Sort((a, b) => b.Place - a.Place);
      var prevPlace = settings.TopSize;
      foreach (var reward in rewards)
      {
        emptyRewardSpaces.Add(new CrusadePeriodTopCarouselItem.ItemData(reward, prevPlace));
        prevPlace = reward.Place - 1;
      }
      emptyRewardSpaces.Reverse();
      
      // Walks the players; where a player's place equals the next band's starting place, a spacer
      // and that band are inserted just before the player.
      var nextReward = emptyRewardSpaces[0];
      for (var i = 0; i < items.Count; i++)
      {
        var item = items[i];
        if (item.Player.Place == nextReward.Reward.Place)
        {
          emptyRewardSpaces.RemoveAt(0);
          items.Insert(i, CrusadePeriodTopCarouselItem.ItemData.CreateForSpacing());
          items.Insert(i+1, nextReward);
          if (emptyRewardSpaces.Count == 0)
          {
            break;
          }
          // After the two inserts the matched player sits at i+2, so this jump plus the loop step
          // moves on to the next player.
          i+=2;
          nextReward = emptyRewardSpaces[0];
        }
      }
      // Bands whose starting place no listed player holds are appended after the players, each
      // followed by a spacer.
      foreach(var emptyRewardSpace in emptyRewardSpaces)
      {
        items.Add(emptyRewardSpace);
        items.Add(CrusadePeriodTopCarouselItem.ItemData.CreateForSpacing());
      }
    }

    public override bool HasInfoButton()
    {
      return false;
    }

    public override void HandleInfoButton(GameObject buttonObject)
    {
    }

    public override bool HasBackButton()
    {
      return true;
    }

    public override void HandleBackButton()
    {
      // The back callback is optional; without one, the back button does nothing.
      if (_backButtonCallback != null)
      {
        _backButtonCallback();
      }
    }

    public void OnSwitchPeriodClicked()
    {
      SelectPeriod(!_currentPeriodSelected);
    }

    protected void OnDestroy()
    {
      Main.Instance.TimeUpdater.TimeStepPerformed -= TimeStepTick;
      _info.SeasonPeriodExpired -= OnSeasonExpired;
      _info.SeasonPeriodChanged -= OnSeasonChanged;
    }
  }
}
