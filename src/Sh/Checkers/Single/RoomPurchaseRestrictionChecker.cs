/*
 * Wraps a single Restriction in a RestrictionsCollection and passes when it is met in the simple
 * context. When a description id was given, the message is its localized text. Otherwise the
 * message comes from the restriction's own not-completed descriptions.
 */
using System;
using System.Linq;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.Settings;

namespace Sh.Checkers.Single
{
	public class RoomPurchaseRestrictionChecker : SimpleSingleChecker
	{
		private readonly string _descriptionLid;
		private readonly RestrictionsCollection _restrictions;

		public RoomPurchaseRestrictionChecker(Restriction restriction, string descriptionLid)
		{
			this._descriptionLid = descriptionLid;
			this._restrictions = new RestrictionsCollection(restriction);
		}

		protected override bool InternalCheck()
		{
			return this._restrictions.Check(RestrictionContext.Simple);
		}

		public override string GetNotificationMessage()
		{
			if (!string.IsNullOrEmpty(this._descriptionLid))
			{
				return Localization.Get(this._descriptionLid);
			}

			RestrictionsResult<string> result = this._restrictions.CheckOrGetNotCompletedDescriptions(RestrictionContext.Simple);
			// A passing result gives an empty message, and a failing one gives its first
			// not-completed description.
			return result ? string.Empty : result.NotCompletedData.First();
		}

		#region Обязанности описывать и отображать окно в случае невалидного чекера

		public override void ShowDialog(System.Action successCalback)
		{
			throw new NotSupportedException();
		}

		public override bool HasDialog()
		{
			return false;
		}

		#endregion
	}
}
