namespace Sh.UI
{
  /// <summary>
  /// Why a caravan can't go to a zone now: another zone's trip is under way, the zone cools
  /// down, the zone isn't cleared or an invasion is on.
  /// </summary>
  public enum RestrictType
  {
    NONE,
    MAX_COUNT,
    COOLDOWN,
    ZONE_NOT_PASSED,
    INVASION,
  }
}
