/*
 * Restriction that passes when the current location records a premium purchase, or when the
 * session's premium state is both active and purchased.
 */
using Sh.Restrictions.Context;
using Sh.Settings;

namespace Sh.Restrictions
{
  public class RestrictionPremiumPurchased : BaseRestriction
  {
    public RestrictionPremiumPurchased(Restriction serialized)
      : base(serialized)
    {
    }

    protected override bool InternalCheck(RestrictionContext context)
    {
      return Game.Instance.Location.PremiumPurchased || Main.Instance.Session.PremiumState.IsPremiumActive() && Main.Instance.Session.PremiumState.IsPremiumPurchased();
    }
  }
}
