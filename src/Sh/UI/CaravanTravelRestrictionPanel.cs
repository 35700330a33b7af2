/*
 * Shows why a caravan cannot be sent and, for a cooldown, a live countdown to the stored
 * timestamp. Each frame it checks the remaining time and, once that time is 0, calls the
 * completion callback so the dialog can re-evaluate the zone.
 */
using System;
using UnityEngine;

namespace Sh.UI
{
  using UnityEngine.UI;
  using Text = UnityEngine.UI.Text;

  public class CaravanTravelRestrictionPanel : MonoBehaviour
  {
    [SerializeField]
    private Text _reasonLabel;

    RestrictType _type;
    int _cooldownTime;
    Action _onRestrictionComplete;

    public void Init(RestrictType type, int cooldownTime, Action onRestrictionComplete )
    {
      _type = type;
      _cooldownTime = cooldownTime;
      _onRestrictionComplete = onRestrictionComplete;

      switch(type)
      {
        case RestrictType.COOLDOWN:
          _reasonLabel.text = GetCooldownTimeText();
          break;
        case RestrictType.INVASION:
          _reasonLabel.text = Localization.Get("LID.CaravanRestricted.Invasion");
          break;
        case RestrictType.ZONE_NOT_PASSED:
          _reasonLabel.text = Localization.Get("LID.CaravanRestricted.ZoneNotPassed");
          break;
        case RestrictType.MAX_COUNT:
          _reasonLabel.text = Localization.Get("LID.CaravanRestricted.MaxCount");
          break;
        default:
          throw new ArgumentOutOfRangeException("type", type, null);
      }
    }

    int LeftTime
    {
      // The cooldown time is an absolute server time, so the remaining time is its distance from
      // now, floored at 0.
      get { return Math.Max(0, _cooldownTime - GameTime.ServerTime); }
    }

    protected void Update()
    {      
      if (_type == RestrictType.COOLDOWN)
      {
        _reasonLabel.text = GetCooldownTimeText();
      }
      
      // For types other than COOLDOWN the dialog passes 0, so LeftTime is 0 and the callback runs
      // on each Update while the panel is active.
      if(LeftTime <= 0)
      {
        if(_onRestrictionComplete != null)
        {
          _onRestrictionComplete();
        }
      }
    }

    string GetCooldownTimeText()
    {
      return "Повторная отправка возможна только через : \n" + DateUtils.FormatSeconds(LeftTime, 2);
    }
  }
}
