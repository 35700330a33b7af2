using Sh.ServerInteraction;

namespace Sh.UnityUI
{
	/// <summary>
	/// The presents of a profile: the owner may remove the received ones, a visitor may send one.
	/// </summary>
	public class CharacterProfilePresentsData : ProfilePresentsData
	{
		private readonly bool _isOurProfile;

		public CharacterProfilePresentsData(PlayerProfileData.Types.PresentData data, CharacterWithClanInfo recipient, bool isOurProfile)
			: base(data, recipient)
		{
			_isOurProfile = isOurProfile;
		}

		public override string GetEmptyReceivedMessagesLid()
		{
			return _isOurProfile ? "LID.Profile.Presents.Empty.Our" : "LID.Profile.Presents.Empty";
		}

		public override bool IsSendPresentButtonVisible()
		{
			return !_isOurProfile;
		}

		public override bool IsRemovePresentButtonVisible()
		{
			return _isOurProfile;
		}

		public override bool IsOurProfile()
		{
			return _isOurProfile;
		}
	}
}
