/*
 * Editable clan settings collected on the client. ApplyTo builds a new ClanInfo that takes these
 * five fields and copies id, name and rating from the given one.
 */
using Sh.ServerInteraction;

namespace Sh.Clans
{
	public class EditClanInfo
	{
		public readonly string Description;
		public readonly int RatingToEnter;
		public readonly ClanInvitePolicy InvitePolicy;
		public readonly int LocaleId;
		public readonly ClanInfo.Types.ClanEmblem Emblem;

		public EditClanInfo( string description, int ratingToEnter, ClanInvitePolicy invitePolicy, int localeId, ClanInfo.Types.ClanEmblem emblem )
		{
			Description = description;
			RatingToEnter = ratingToEnter;
			InvitePolicy = invitePolicy;
			LocaleId = localeId;
			Emblem = emblem;
		}

		public ClanInfo ApplyTo( ClanInfo asProto )
		{
			// Optional fields stay unset when the source lacks them, and empty role aliases become
			// null.
			return new ClanInfo(
				asProto.Id,
				asProto.Name,
				asProto.Rating,
				InvitePolicy,
				Emblem,
				Description,
				RatingToEnter,
				asProto.HasMembersCount ? (int?) asProto.MembersCount : null,
				LocaleId,
				asProto.HasClanWarRating ? ( int? ) asProto.ClanWarRating : null,
				asProto.RoleAliasesNullOrEmpty ? null : asProto.RoleAliasesList );
		}
	}
}
