/*
 * Fills the store-style description view of a present from its proto data, with a shared short and
 * long description. If the purchase icon is empty, it logs an error and leaves the view's icon as
 * it was.
 */
using Sh.UnityUI;

namespace Sh
{
	public class StoredPresentPresenter : IPresentPresenterWithoutProfileData
	{
		protected readonly IPresentData Data;

		public StoredPresentPresenter(IPresentData data)
		{
			Data = data;
		}

		public void PrepareStoredDescription(IStoredPresentDescriptionView view)
		{
			var presentData = Data.ToProto();
			if (string.IsNullOrEmpty(presentData.PurchaseIcon))
			{
				Utils.Log.Logger.ErrorFormat("PurchaseIcon not set in present id={0}", presentData.Id);
			}
			else
			{
				view.SetIcon(presentData.PurchaseIcon);
			}
			view.SetName(PresentsPurchasePresenter.GetLocalizedName(Data));
			view.SetShortDescription(Localization.Get("LID.Presents.Stored.ShortDescription"));
			view.SetLongDescription(Localization.Get("LID.Presents.Stored.LongDescription"));
		}
	}
}
