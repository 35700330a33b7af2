/*
 * Shows one zone's localized title in the caravan zone list and, when clicked, reports that zone's
 * id to the callback passed to Init.
 */
using Sh.Settings;
using System;
using UnityEngine;

namespace Sh.UI
{
  using UnityEngine.UI;
  using Text = UnityEngine.UI.Text;

  class CaravanZoneView : MonoBehaviour
  {
    [SerializeField]
    private Text _title;

    TravelZone _zone;
    Action<int> _clickAction;

    public void Init(int zoneId, Action<int> clickAction, bool enabled)
    {
      // The zone is looked up by id, and its ZoneId is what a click later reports.
      _zone = DataHelper.GetZoneById(zoneId);
      _title.text = Localization.Get(_zone.Title);
      _clickAction = clickAction;
    }

    public void OnClick()
    {
      if(_clickAction != null)
      {
        _clickAction(_zone.ZoneId);
      }
    }
  }
}
