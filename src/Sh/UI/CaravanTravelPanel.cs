/*
 * Shows a caravan on its way: the zone name, a countdown and the slot rewards plus the bonus. Init
 * must run before the first Update, because the countdown reads the stored travel and slot. Each
 * frame the remaining time is recomputed from server time. The label is rewritten only when that
 * value changes, and the claim button appears once it reaches zero.
 */
using System;
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;

namespace Sh.UI
{
  using UnityEngine.UI;
  using Text = UnityEngine.UI.Text;

  public class CaravanTravelPanel : MonoBehaviour
  {
    [SerializeField]
    private Text _zoneName;

    [SerializeField]
    private Text _timeText;

    [SerializeField]
    private Text _rewardsText;

    [SerializeField]
    private RectTransform _claimButton;

    Action _claimRewardAction;
    CaravanStateResponse.Types.CaravanTravel _travel;
    ZoneCaravanSlot _slot;
    int _lastLeftTime;
    CaravanStateResponse.Types.SlotRewards _rewards;
    private ResourcesCollection _bonusResources;

    public void Init(CaravanStateResponse.Types.CaravanTravel travel, ZoneCaravanSlot slot, ResourcesCollection bonusResources, CaravanStateResponse.Types.SlotRewards rewards, Action claimAction)
    {
      _travel = travel;
      _slot = slot;
      _bonusResources = bonusResources;
      _claimRewardAction = claimAction;
      _rewards = rewards;
      
      var zone = DataHelper.GetZoneById(travel.TravelZoneId);
      _zoneName.text = Localization.Get(zone.Title);

      ShowRewards();
    }

    private void ShowRewards()
    {
      _rewardsText.text = CreateTextRewards(_rewards);
    }

    private string CreateTextRewards(CaravanStateResponse.Types.SlotRewards slotReward)
    {
      var textData = string.Empty;
      foreach (var reward in slotReward.RewardsList)
      {
        textData = textData + reward.Type + ":\n";
        textData += reward.GetRewardDescription();
      }
      // The bonus section always follows the regular rewards: first the departed-unit resources,
      // then any bonus rewards from the server.
      textData += "бонус:\n";
      textData += "ресурсы за отправленных юнитов:\n";
      textData = textData +  _bonusResources + "\n";

      foreach (var reward in slotReward.BonusRewardsList)
      {
        textData = textData + reward.Type + ":\n";
        textData += reward.GetRewardDescription();
      }
      return textData;
    }

    public void OnClaimButtonClick()
    {
      if(_claimRewardAction != null)    
        _claimRewardAction();     
    }

    bool IsComplete()
    {      
      return GetLeftTime() == 0;
    }

    int GetLeftTime()
    {
      // Remaining time is the slot's travel time minus the time elapsed since the start, floored
      // at 0. Example: travel time 3600, start 1000 and server time 2800 give 3600 - 1800 = 1800.
      return Math.Max(0, _slot.TravelTime - (GameTime.ServerTime - _travel.TravelStartTime));
    }

    protected void Update()
    {      
      if(_lastLeftTime != GetLeftTime())
      {
        _lastLeftTime = GetLeftTime();
        _timeText.text = DateUtils.FormatSeconds(_lastLeftTime, 2);
      }

      // Once the time reaches zero, a fixed arrival message replaces the formatted zero on every
      // frame.
      if (_lastLeftTime == 0)
        _timeText.text = "Караван вернулся!";

      _claimButton.gameObject.SetActive(IsComplete());
    }
  }
}
