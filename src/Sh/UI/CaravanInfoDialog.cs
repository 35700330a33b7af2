/*
 * A caravan info dialog whose Init performs no setup.
 */
using Sh.UnityUI;

namespace Sh.UI
{
  class CaravanInfoDialog : BaseDialog
  {
    public void Init()
    {
    }
  }
}
