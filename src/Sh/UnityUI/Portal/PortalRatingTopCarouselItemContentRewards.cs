/*
 * Renders a reward band row in the rating carousel: a label with the range of places and the list
 * of rewards for that range. The row reads the reward extension that the rating container attaches
 * to its inserted band entries.
 */
using System.Linq;
using Scripts.UnityUI.Dialogs.AdminMessages;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
	public class PortalRatingTopCarouselItemContentRewards: CarouselItem<PortalRatingTopContainer.RatingEntry>
	{
		[SerializeField]
		private Text _placesRangeLabel = null;

		[SerializeField]
		private NewsItemRewards _rewards = null;

		public override PortalRatingTopContainer.RatingEntry Data
		{
			get;
			protected set;
		}

		public override void Init( PortalRatingTopContainer.RatingEntry data )
		{
			Data = data;

			// The minimum and maximum places fill the localized template. A band from place 4 to
			// place 10 passes 4 and 10.
			_placesRangeLabel.text = Localization.Get( "LID.Portal.rating.Rewards.Places", Data.Ext.Rewards.MinRewardPlace, Data.Ext.Rewards.MaxRewardPlace );
			_rewards.Init( Data.Ext.Rewards.RewardsList.ToList() );
			// Shrinks the reward icons a little to fit the row.
			_rewards.SetRewardsScale( 0.9f );
		}

		public override void Clear()
		{
			//empty
		}
	}
}
