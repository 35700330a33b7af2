using Sh.Offers;
using UnityEngine;

namespace Sh.UnityUI.Offer
{
	/// <summary>
	/// A custom block an offer page loads from its display data's prefab path and puts under the
	/// page. Destroy is called before the page drops it (the page destroys the game object).
	/// </summary>
	public abstract class AbstractOfferCustomDisplay : MonoBehaviour
	{
		public abstract void Init(IOfferCustomDisplayData data);

		public virtual void Destroy()
		{
		}
	}
}
