/*
 * Clan war reward hand-out to one character, with no initiator. Running it tells the resources
 * manager that the reward was given out. It expires when the server data holds no reward. It is
 * shown in chat only for reward types that the clan chest reward view can display.
 */
using Sh.Chat;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh.Clans.Events
{
	public class ClanEventGiveOutClanReward : AbstractClanEventWithoutParticipant
	{
	    private readonly GiveOutClanWarRewardEvent _concreteData;
	    private readonly Character _target;

	    public ClanEventGiveOutClanReward( BaseClanEvent serverData, GiveOutClanWarRewardEvent concreteData, Character target ) : base( serverData )
        {
            _concreteData = concreteData;
            _target = target;
        }

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
			context.ResourcesManager.RewardWasGivedOut( _concreteData.RewardId, _target, _concreteData.StartTime );
		}

		public override IChatMessage CreateClanChatMessage()
		{
			if ( !_concreteData.HasReward )
				return null;

			if ( !ChatCarouselItemContentClanChestRewardMessage.CanDisplay( _concreteData.Reward.Type ) )
			{
				// Unsupported reward types are logged and produce no chat message.
				Log.Logger.Error( "ClanEventGiveOutClanReward.CreateClanChatMessage unsupported reward type: " + _concreteData.Reward.Type );
				return null;
			}
			
			return new ClanChatMessageGiveOutClanReward( this );
		}

		public override bool IsExpired()
		{
			return _concreteData.HasReward == false;
		}

		public Reward GetReward()
		{
			if ( _concreteData.HasReward )
			{
				return _concreteData.Reward;
			}
			Log.Logger.Error( "ClanEventGiveOutClanReward.GetReward no reward" );
			// Without a reward this logs an error and returns the empty default instance.
			return Reward.DefaultInstance;
		}

		public Character GetTarget()
		{
			return _target;
		}
	}
}
