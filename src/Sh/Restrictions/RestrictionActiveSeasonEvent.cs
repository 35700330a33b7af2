/*
 * Lets a restriction pass only while one season event is the current one and the manager reports
 * it active. The event's id comes from the restriction's ActiveSeasonEventRestriction extension.
 */
using Sh.Restrictions.Context;
using Sh.Settings;
using UnityEngine;

namespace Sh.Restrictions
{
  public class RestrictionActiveSeasonEvent : BaseRestriction
  {
    private int _seasonEventId;

    public RestrictionActiveSeasonEvent(Restriction serialized) : base(serialized)
    {
      ActiveSeasonEventRestriction seasonRestriction = serialized.GetExtension(ActiveSeasonEventRestriction.Ext);

      _seasonEventId = seasonRestriction.SeasonEventId;
    }

    protected override bool InternalCheck(RestrictionContext context)
    {
      SeasonEvents.Types.SeasonEvent seasonEvent = Game.Instance.Location.SeasonEventsManager.GetCurrentEvent();
      // If there is no current event, or its id differs, the check fails without asking
      // IsEventActive.
      if (seasonEvent != null && seasonEvent.Id == _seasonEventId)
      {
        return Game.Instance.Location.SeasonEventsManager.IsEventActive();
      }

      return false;
    }
  }
}
