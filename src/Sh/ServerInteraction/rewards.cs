/*
 * Defines six immutable protocol-buffer lite messages for reward notifications, each registered as
 * an extension of Notification under its own field number between 22 and 28. Every class follows
 * one pattern: a value constructor for building instances, a stream constructor that decodes
 * tagged fields until the input ends or an end-group tag appears, a shared default instance, and
 * WriteTo with CalcSerializedSize that emit and measure fields in ascending field-number order.
 * Absent repeated fields become a cached empty read-only collection, so readers can query Count
 * without null checks. Equality compares field by field, and every class hashes to zero.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction
{
	/// <summary>
	/// Carries a season number, a place and a list of rewards; fields 1 and 2 are always written,
	/// field 3 only when the list is non-empty.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed class SeasonRewardNotification : global::Google.ProtocolBuffers.GeneratedMessageLite<SeasonRewardNotification>
	{

		/// <summary>
		/// Shared default built with zero season, zero place and a null list, which the constructor
		/// turns into the cached empty collection; DefaultInstance and DefaultInstanceForType both
		/// return this one object.
		/// </summary>
		private static readonly SeasonRewardNotification defaultInstance = new SeasonRewardNotification(0, 0, null);

		/// <summary>
		/// Field number under which this message appears as an extension of Notification; Ext is
		/// typed for that extension.
		/// </summary>
		public const int ExtFieldNumber = 22;
		public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, SeasonRewardNotification> Ext;

		private readonly int seasonNumber_;
		private readonly int place_;
		/// <summary>
		/// Starts as the cached empty collection, so the field is non-null before any constructor
		/// body runs; the stream constructor keeps this value when no field-3 record is read.
		/// </summary>
		private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> rewards_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();

		private SeasonRewardNotification() {}

		/// <summary>
		/// A null list becomes the cached empty collection; otherwise the list is wrapped, not
		/// copied, in a ReadOnlyCollection, so later changes the caller makes to the passed list
		/// show through RewardsList.
		/// </summary>
		public SeasonRewardNotification(int _seasonNumber, int _place, global::System.Collections.Generic.IList<global::Sh.Settings.Reward> _rewards){
			seasonNumber_ = _seasonNumber;
			place_ = _place;
			this.rewards_ = _rewards == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);

		}

		/// <summary>
		/// Reads tags until ReadTag reports no more input. Each tag packs field number and wire
		/// type as field*8 + type, so 8 is field 1 as a varint, 16 is field 2 as a varint and 26 is
		/// field 3 length-delimited (3*8+2). Fields that never appear keep their defaults: zero for
		/// the numbers, the empty collection for rewards.
		/// </summary>
		public SeasonRewardNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch(tag) {
					case 0: {
						// Tag zero is never valid on the wire, so parsing stops with an exception.
						throw pb::InvalidProtocolBufferException.InvalidTag();
					}
					default: {
						// An end-group tag ends this message when it is embedded as a group; the
						// constructor returns at once, before the null fallback after the loop.
						if (pb::WireFormat.IsEndGroupTag(tag)) {
							input.CheckLastTagZero();
							return;
						}

						// Unrecognised tags go to ParseUnknownField and the loop continues; this
						// includes a known field number sent with another wire type, for example
						// field 1 as length-delimited gives tag 10, not 8.
						ParseUnknownField(input, extensionRegistry, tag);
						break;
					}
					case 8: {
						// Reads straight into the readonly field through an out argument, which C#
						// permits inside a constructor; a repeated field-1 record overwrites the
						// earlier value.
						input.ReadInt32(out seasonNumber_);
						break;
					}
					case 16: {
						input.ReadInt32(out place_);
						break;
					}
					case 26: {
						// Assigns the array returned for this tag, replacing whatever rewards_
						// held before.
						this.rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
						break;
					}
				}
			}

			// Keeps rewards_ non-null after a normal end of input, so RewardsNullOrEmpty and
			// RewardsList can use it without a check.
			if (rewards_ == null) {
				this.rewards_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
			}

			input.CheckLastTagZero();

		}

		#pragma warning disable 1591, 0612
		#region Sh.ServerInteraction.Notifications

		/// <summary>
		/// Reading Notifications.Descriptor makes that class's static initialisation run before
		/// this type's first use; the comparison result is discarded.
		/// </summary>
		static SeasonRewardNotification() {
			object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
		}
		#endregion


		#pragma warning restore 1591, 0612

		/// <summary>
		/// Factory override that decodes a new instance from the stream, so an existing instance
		/// such as the default can produce parsed ones.
		/// </summary>
		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
		{
			return new SeasonRewardNotification(input, extensionRegistry);
		}

		public static SeasonRewardNotification DefaultInstance {
			get { return defaultInstance; }
		}

		public override SeasonRewardNotification DefaultInstanceForType {
			get { return DefaultInstance; }
		}

		public int SeasonNumber {
			get { return seasonNumber_; }
		}

		public int Place {
			get { return place_; }
		}

		/// <summary>
		/// Relies on rewards_ being non-null and reports true when the collection has no elements.
		/// </summary>
		public bool RewardsNullOrEmpty { 
			get { return this.rewards_.Count == 0; }
		}
		
		/// <summary>
		/// Returns the stored read-only wrapper itself; callers cannot add or remove through it.
		/// </summary>
		public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
			get { return rewards_; }
	}

		/// <summary>
		/// Writes season number and place even when they are zero, then the rewards as field 3 only
		/// when at least one exists, in the same order CalcSerializedSize counts them.
		/// </summary>
		public override void WriteTo(pb::ICodedOutputStream output) {
			CalcSerializedSize();

			output.WriteInt32(1, seasonNumber_);

			output.WriteInt32(2, place_);

			if (this.rewards_ != null && this.rewards_.Count > 0) {
				output.WriteMessageArray(3, this.rewards_);
			}
		}

		public override int SerializedSize {
			get { return CalcSerializedSize(); }
		}

		/// <summary>
		/// Sums each field's tag plus encoded value. For season 5 and place 2, each int field takes
		/// one tag byte and one varint byte, giving 4; a negative int32 is sign-extended and takes
		/// ten value bytes. Each reward adds its own tag, length prefix and body, so an empty list
		/// contributes nothing.
		/// </summary>
		private int CalcSerializedSize() {
			int size = 0;
			size += pb::CodedOutputStream.ComputeInt32Size(1, seasonNumber_);

			size += pb::CodedOutputStream.ComputeInt32Size(2, place_);

			if (this.rewards_ != null) {
				foreach (global::Sh.Settings.Reward element in this.rewards_) {
					size += pb::CodedOutputStream.ComputeMessageSize(3, element);
				}
			}

			return size;
		}

		/// <summary>
		/// Every instance hashes to 0, so equal messages share a hash code whatever their fields
		/// hold.
		/// </summary>
		public override int GetHashCode() {
			return 0;
		}

		/// <summary>
		/// Null or another type gives false. Scalars are compared first, then rewards: the same
		/// collection object counts as equal without inspection, otherwise counts must match and
		/// elements are compared pairwise with Reward.Equals, so [a, b] and [b, a] differ.
		/// </summary>
		public override bool Equals(object obj) {
			SeasonRewardNotification other = obj as SeasonRewardNotification;
			if (other == null) return false;
			if (this.seasonNumber_!= other.seasonNumber_) return false;

			if (this.place_!= other.place_) return false;

			if (this.rewards_ != other.rewards_) {
				if (this.rewards_.Count != other.rewards_.Count) {
					return false;
				} else {
					for (int i = 0; i < this.rewards_.Count; i++) {
						if (!rewards_[i].Equals(other.rewards_[i])) {
							return false;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Appends each field by name; the scalars pass true as their presence flag and the list is
		/// passed whole.
		/// </summary>
		public override void PrintTo(global::System.Text.StringBuilder writer) {

			PrintField("seasonNumber", true, seasonNumber_, writer);
			PrintField("place", true, place_, writer);
			PrintField("rewards", this.rewards_, writer);
		}

		#region Extensions

		#endregion

	}

	/// <summary>
	/// Holds only a reward list, sent as field 1; with an empty list the encoded message is zero
	/// bytes long.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed class SilentRewardsNotification : global::Google.ProtocolBuffers.GeneratedMessageLite<SilentRewardsNotification>
	{

		/// <summary>
		/// Shared default whose reward list is the cached empty collection.
		/// </summary>
		private static readonly SilentRewardsNotification defaultInstance = new SilentRewardsNotification(null);

		public const int ExtFieldNumber = 23;
		/// <summary>
		/// Ext is typed as the Notification extension for this message under field 23.
		/// </summary>
		public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, SilentRewardsNotification> Ext;

		/// <summary>
		/// Non-null from the start; the stream constructor keeps this value when no tag-10 record
		/// arrives.
		/// </summary>
		private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> rewards_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();

	
		/// <summary>
		/// Null becomes the cached empty collection; a non-null list is wrapped rather than copied,
		/// so later changes to it show through RewardsList.
		/// </summary>
		public SilentRewardsNotification(global::System.Collections.Generic.IList<global::Sh.Settings.Reward> _rewards){
		
			this.rewards_ = _rewards == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);

		}

		/// <summary>
		/// Only tag 10, field 1 length-delimited (1*8+2), is recognised; zero, end-group and
		/// unknown tags are handled as in the other messages here.
		/// </summary>
		public SilentRewardsNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch(tag) {
					case 0: {
						throw pb::InvalidProtocolBufferException.InvalidTag();
					}
					default: {
						if (pb::WireFormat.IsEndGroupTag(tag)) {
							input.CheckLastTagZero();
							return;
						}

						ParseUnknownField(input, extensionRegistry, tag);
						break;
					}
					case 10: {
						this.rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
						break;
					}
				}
			}

			// Keeps rewards_ non-null for RewardsNullOrEmpty, which reads Count directly.
			if (rewards_ == null) {
				this.rewards_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
			}

			input.CheckLastTagZero();

		}

		#pragma warning disable 1591, 0612
		#region Sh.ServerInteraction.Notifications

		/// <summary>
		/// Makes Notifications' static initialisation run before this type is used.
		/// </summary>
		static SilentRewardsNotification() {
			object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
		}
		#endregion


		#pragma warning restore 1591, 0612

		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
		{
			return new SilentRewardsNotification(input, extensionRegistry);
		}

		public static SilentRewardsNotification DefaultInstance {
			get { return defaultInstance; }
		}

		public override SilentRewardsNotification DefaultInstanceForType {
			get { return DefaultInstance; }
		}

		public bool RewardsNullOrEmpty { 
			get { return this.rewards_.Count == 0; }
		}
		
		public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
			get { return rewards_; }
	}

		/// <summary>
		/// Emits nothing when the list is empty, matching CalcSerializedSize, which returns 0 in
		/// that case.
		/// </summary>
		public override void WriteTo(pb::ICodedOutputStream output) {
			CalcSerializedSize();

			if (this.rewards_ != null && this.rewards_.Count > 0) {
				output.WriteMessageArray(1, this.rewards_);
			}
		}

		public override int SerializedSize {
			get { return CalcSerializedSize(); }
		}

		/// <summary>
		/// With two rewards whose bodies are 3 and 4 bytes, each adds a one-byte tag and a one-byte
		/// length: (1+1+3)+(1+1+4)=11.
		/// </summary>
		private int CalcSerializedSize() {
			int size = 0;
			if (this.rewards_ != null) {
				foreach (global::Sh.Settings.Reward element in this.rewards_) {
					size += pb::CodedOutputStream.ComputeMessageSize(1, element);
				}
			}

			return size;
		}

		/// <summary>
		/// Constant hash, which stays consistent with Equals for every pair.
		/// </summary>
		public override int GetHashCode() {
			return 0;
		}

		/// <summary>
		/// The same collection reference short-circuits to equal; otherwise counts and then
		/// elements in order must match.
		/// </summary>
		public override bool Equals(object obj) {
			SilentRewardsNotification other = obj as SilentRewardsNotification;
			if (other == null) return false;
			if (this.rewards_ != other.rewards_) {
				if (this.rewards_.Count != other.rewards_.Count) {
					return false;
				} else {
					for (int i = 0; i < this.rewards_.Count; i++) {
						if (!rewards_[i].Equals(other.rewards_[i])) {
							return false;
						}
					}
				}
			}

			return true;
		}

		public override void PrintTo(global::System.Text.StringBuilder writer) {

			PrintField("rewards", this.rewards_, writer);
		}

		#region Extensions

		#endregion

	}

	/// <summary>
	/// Reports a clan-war outcome: a group id, an optional scores message, rewards, a win-at-point
	/// flag, an optional player clan id and festival rewards. The clan id has a separate presence
	/// flag so an explicit 0 can be told apart from an absent id.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed class ClanWarResult : global::Google.ProtocolBuffers.GeneratedMessageLite<ClanWarResult>
	{

		/// <summary>
		/// Default with id 0, no result message, win flag false, no clan id and both lists empty.
		/// </summary>
		private static readonly ClanWarResult defaultInstance = new ClanWarResult(0L, null, false, null, 0, null);

		public const int ExtFieldNumber = 24;
		public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, ClanWarResult> Ext;

		private readonly long clanWarGroupId_;
		private readonly global::Sh.ServerInteraction.ClanWarScoresResult result_;
		private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> rewards_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
		private readonly bool winAtPoint_;
		/// <summary>
		/// Set only when a clan id was supplied or decoded; WriteTo, CalcSerializedSize, Equals and
		/// PrintTo all consult it before using playerClanId_.
		/// </summary>
		private readonly bool hasPlayerClanId;
		private readonly int playerClanId_ = 0;
		private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.FestivalRewards> festivalRewards_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalRewards>();

		private ClanWarResult() {}

		/// <summary>
		/// A null _playerClanId leaves hasPlayerClanId false and playerClanId_ at 0, while a value
		/// of 0 sets the flag, so the two encode differently. Both lists get the same null-to-empty
		/// substitution and wrap-without-copy handling.
		/// </summary>
		public ClanWarResult(long _clanWarGroupId, global::Sh.ServerInteraction.ClanWarScoresResult _result, bool _winAtPoint, global::System.Collections.Generic.IList<global::Sh.Settings.Reward> _rewards, int? _playerClanId, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.FestivalRewards> _festivalRewards){
			clanWarGroupId_ = _clanWarGroupId;
			result_ = _result;
		
			this.rewards_ = _rewards == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);

			winAtPoint_ = _winAtPoint;
			if (_playerClanId != null) {
				playerClanId_ = (int) _playerClanId;
				hasPlayerClanId = true;
			}
		
			this.festivalRewards_ = _festivalRewards == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalRewards>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.FestivalRewards>(_festivalRewards);

		}

		/// <summary>
		/// Tags map as 8 to field 1 varint (the int64 id), 18 to field 2 message, 26 to field 3
		/// rewards, 32 to field 4 bool, 40 to field 5 varint clan id and 50 to field 6 festival
		/// rewards; for example 50 = 6*8+2.
		/// </summary>
		public ClanWarResult(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch(tag) {
					case 0: {
						throw pb::InvalidProtocolBufferException.InvalidTag();
					}
					default: {
						if (pb::WireFormat.IsEndGroupTag(tag)) {
							input.CheckLastTagZero();
							return;
						}

						ParseUnknownField(input, extensionRegistry, tag);
						break;
					}
					case 8: {
						input.ReadInt64(out clanWarGroupId_);
						break;
					}
					case 18: {
						// A later field-2 record replaces the earlier reference rather than
						// merging into it.
						result_ = input.ReadMessage<global::Sh.ServerInteraction.ClanWarScoresResult>(global::Sh.ServerInteraction.ClanWarScoresResult.DefaultInstance, extensionRegistry);
						break;
					}
					case 26: {
						this.rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
						break;
					}
					case 32: {
						input.ReadBool(out winAtPoint_);
						break;
					}
					case 40: {
						// The bool returned by ReadInt32 is stored as the presence flag.
						hasPlayerClanId = input.ReadInt32(out playerClanId_);
						break;
					}
					case 50: {
						this.festivalRewards_ = input.ReadMessageArray<global::Sh.ServerInteraction.FestivalRewards>(tag, global::Sh.ServerInteraction.FestivalRewards.DefaultInstance, extensionRegistry);
						break;
					}
				}
			}

			// Both lists are made non-null after a normal end of input, so the NullOrEmpty
			// properties can read Count.
			if (rewards_ == null) {
				this.rewards_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
			}
			if (festivalRewards_ == null) {
				this.festivalRewards_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalRewards>();
			}

			input.CheckLastTagZero();

		}

		#pragma warning disable 1591, 0612
		#region Sh.ServerInteraction.Notifications

		/// <summary>
		/// Makes Notifications' static initialisation run first.
		/// </summary>
		static ClanWarResult() {
			object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
		}
		#endregion


		#pragma warning restore 1591, 0612

		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
		{
			return new ClanWarResult(input, extensionRegistry);
		}

		public static ClanWarResult DefaultInstance {
			get { return defaultInstance; }
		}

		public override ClanWarResult DefaultInstanceForType {
			get { return DefaultInstance; }
		}

		public long ClanWarGroupId {
			get { return clanWarGroupId_; }
		}

		/// <summary>
		/// May be null when built without a result or when no field-2 record was decoded; WriteTo
		/// and Equals handle that case.
		/// </summary>
		public global::Sh.ServerInteraction.ClanWarScoresResult Result {
			get { return result_; }
		}

		public bool RewardsNullOrEmpty { 
			get { return this.rewards_.Count == 0; }
		}
		
		public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
			get { return rewards_; }
	}

		public bool WinAtPoint {
			get { return winAtPoint_; }
		}

		public bool HasPlayerClanId {
			get { return hasPlayerClanId; }
		}
		/// <summary>
		/// Returns 0 when no id is present; check HasPlayerClanId to tell that apart from an
		/// explicit 0.
		/// </summary>
		public int PlayerClanId {
			get { return playerClanId_; }
		}

		/// <summary>
		/// Relies on festivalRewards_ being non-null, which the constructors keep.
		/// </summary>
		public bool FestivalRewardsNullOrEmpty { 
			get { return this.festivalRewards_.Count == 0; }
		}
		
		public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.FestivalRewards> FestivalRewardsList {
			get { return festivalRewards_; }
	}

		/// <summary>
		/// Fields 1 and 4 are always written, field 2 only when result_ is non-null, field 5 only
		/// when the presence flag is set, and fields 3 and 6 only when non-empty.
		/// </summary>
		public override void WriteTo(pb::ICodedOutputStream output) {
			CalcSerializedSize();

			output.WriteInt64(1, clanWarGroupId_);

			if (result_ != null) {
				output.WriteMessage(2, result_);
			}

			if (this.rewards_ != null && this.rewards_.Count > 0) {
				output.WriteMessageArray(3, this.rewards_);
			}

			output.WriteBool(4, winAtPoint_);


			if (hasPlayerClanId) {
				output.WriteInt32(5, playerClanId_);
			}

			if (this.festivalRewards_ != null && this.festivalRewards_.Count > 0) {
				output.WriteMessageArray(6, this.festivalRewards_);
			}
		}

		public override int SerializedSize {
			get { return CalcSerializedSize(); }
		}

		/// <summary>
		/// Mirrors WriteTo. Example: id 300 needs a tag byte and a two-byte varint (3), the bool
		/// always takes 2, and a clan id of 7 adds 2, so a message with no result and empty lists
		/// measures 7 bytes.
		/// </summary>
		private int CalcSerializedSize() {
			int size = 0;
			size += pb::CodedOutputStream.ComputeInt64Size(1, clanWarGroupId_);

			if (result_ != null) {
				size += pb::CodedOutputStream.ComputeMessageSize(2, result_);
			}

			if (this.rewards_ != null) {
				foreach (global::Sh.Settings.Reward element in this.rewards_) {
					size += pb::CodedOutputStream.ComputeMessageSize(3, element);
				}
			}

			size += pb::CodedOutputStream.ComputeBoolSize(4, winAtPoint_);


			if (hasPlayerClanId) {
				size += pb::CodedOutputStream.ComputeInt32Size(5, playerClanId_);
			}

			if (this.festivalRewards_ != null) {
				foreach (global::Sh.ServerInteraction.FestivalRewards element in this.festivalRewards_) {
					size += pb::CodedOutputStream.ComputeMessageSize(6, element);
				}
			}

			return size;
		}

		public override int GetHashCode() {
			return 0;
		}

		/// <summary>
		/// Results are equal when both are null; a non-null result on this side delegates to its
		/// own Equals.
		/// </summary>
		public override bool Equals(object obj) {
			ClanWarResult other = obj as ClanWarResult;
			if (other == null) return false;
			if (this.clanWarGroupId_!= other.clanWarGroupId_) return false;

			if (this.result_==null && other.result_ != null
					|| this.result_!=null && !result_.Equals(other.result_)) return false;

			if (this.rewards_ != other.rewards_) {
				if (this.rewards_.Count != other.rewards_.Count) {
					return false;
				} else {
					for (int i = 0; i < this.rewards_.Count; i++) {
						if (!rewards_[i].Equals(other.rewards_[i])) {
							return false;
						}
					}
				}
			}

			if (this.winAtPoint_!= other.winAtPoint_) return false;

			// Presence flags must match, and ids are compared only when both are present, so two
			// messages without a clan id are equal whatever playerClanId_ holds.
			if (hasPlayerClanId != other.hasPlayerClanId || (hasPlayerClanId && !playerClanId_.Equals(other.playerClanId_))) return false;

			// Festival rewards are compared like rewards: same reference, else count then element
			// order.
			if (this.festivalRewards_ != other.festivalRewards_) {
				if (this.festivalRewards_.Count != other.festivalRewards_.Count) {
					return false;
				} else {
					for (int i = 0; i < this.festivalRewards_.Count; i++) {
						if (!festivalRewards_[i].Equals(other.festivalRewards_[i])) {
							return false;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// playerClanId passes its presence flag, where the other scalars pass true.
		/// </summary>
		public override void PrintTo(global::System.Text.StringBuilder writer) {

			PrintField("clanWarGroupId", true, clanWarGroupId_, writer);
			PrintField("result", true, result_, writer);
			PrintField("rewards", this.rewards_, writer);
			PrintField("winAtPoint", true, winAtPoint_, writer);
			PrintField("playerClanId", hasPlayerClanId, playerClanId_, writer);
			PrintField("festivalRewards", this.festivalRewards_, writer);
		}

		#region Extensions

		#endregion

	}

	/// <summary>
	/// Same shape as the silent rewards message under extension field 25: a single repeated reward
	/// field numbered 1.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed class ClanWarPersonalReward : global::Google.ProtocolBuffers.GeneratedMessageLite<ClanWarPersonalReward>
	{

		private static readonly ClanWarPersonalReward defaultInstance = new ClanWarPersonalReward(null);

		public const int ExtFieldNumber = 25;
		public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, ClanWarPersonalReward> Ext;

		private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> rewards_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();

	
		public ClanWarPersonalReward(global::System.Collections.Generic.IList<global::Sh.Settings.Reward> _rewards){
		
			this.rewards_ = _rewards == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);

		}

		/// <summary>
		/// Only tag 10 sets the rewards; an empty input leaves the cached empty collection in
		/// place.
		/// </summary>
		public ClanWarPersonalReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch(tag) {
					case 0: {
						throw pb::InvalidProtocolBufferException.InvalidTag();
					}
					default: {
						if (pb::WireFormat.IsEndGroupTag(tag)) {
							input.CheckLastTagZero();
							return;
						}

						ParseUnknownField(input, extensionRegistry, tag);
						break;
					}
					case 10: {
						this.rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
						break;
					}
				}
			}

			// Keeps rewards_ non-null, as the list-only messages above do.
			if (rewards_ == null) {
				this.rewards_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
			}

			input.CheckLastTagZero();

		}

		#pragma warning disable 1591, 0612
		#region Sh.ServerInteraction.Notifications

		static ClanWarPersonalReward() {
			object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
		}
		#endregion


		#pragma warning restore 1591, 0612

		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
		{
			return new ClanWarPersonalReward(input, extensionRegistry);
		}

		public static ClanWarPersonalReward DefaultInstance {
			get { return defaultInstance; }
		}

		public override ClanWarPersonalReward DefaultInstanceForType {
			get { return DefaultInstance; }
		}

		public bool RewardsNullOrEmpty { 
			get { return this.rewards_.Count == 0; }
		}
		
		public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
			get { return rewards_; }
	}

		/// <summary>
		/// An empty list produces no bytes at all.
		/// </summary>
		public override void WriteTo(pb::ICodedOutputStream output) {
			CalcSerializedSize();

			if (this.rewards_ != null && this.rewards_.Count > 0) {
				output.WriteMessageArray(1, this.rewards_);
			}
		}

		public override int SerializedSize {
			get { return CalcSerializedSize(); }
		}

		private int CalcSerializedSize() {
			int size = 0;
			if (this.rewards_ != null) {
				foreach (global::Sh.Settings.Reward element in this.rewards_) {
					size += pb::CodedOutputStream.ComputeMessageSize(1, element);
				}
			}

			return size;
		}

		public override int GetHashCode() {
			return 0;
		}

		/// <summary>
		/// Same reference, else matching count and pairwise equal elements in order.
		/// </summary>
		public override bool Equals(object obj) {
			ClanWarPersonalReward other = obj as ClanWarPersonalReward;
			if (other == null) return false;
			if (this.rewards_ != other.rewards_) {
				if (this.rewards_.Count != other.rewards_.Count) {
					return false;
				} else {
					for (int i = 0; i < this.rewards_.Count; i++) {
						if (!rewards_[i].Equals(other.rewards_[i])) {
							return false;
						}
					}
				}
			}

			return true;
		}

		public override void PrintTo(global::System.Text.StringBuilder writer) {

			PrintField("rewards", this.rewards_, writer);
		}

		#region Extensions

		#endregion

	}

	/// <summary>
	/// Wraps one optional Reward as field 1; unlike the list messages, a missing reward stays null
	/// rather than being replaced by a default.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed class ClanWarRewardFromChest : global::Google.ProtocolBuffers.GeneratedMessageLite<ClanWarRewardFromChest>
	{

		/// <summary>
		/// Default holds a null reward, so Reward on it returns null.
		/// </summary>
		private static readonly ClanWarRewardFromChest defaultInstance = new ClanWarRewardFromChest((global::Sh.Settings.Reward) null);

		public const int ExtFieldNumber = 26;
		public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, ClanWarRewardFromChest> Ext;

		private readonly global::Sh.Settings.Reward reward_;

		private ClanWarRewardFromChest() {}

		public ClanWarRewardFromChest(global::Sh.Settings.Reward _reward){
			reward_ = _reward;
		}

		public ClanWarRewardFromChest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch(tag) {
					case 0: {
						throw pb::InvalidProtocolBufferException.InvalidTag();
					}
					default: {
						if (pb::WireFormat.IsEndGroupTag(tag)) {
							input.CheckLastTagZero();
							return;
						}

						ParseUnknownField(input, extensionRegistry, tag);
						break;
					}
					case 10: {
						// A repeated tag-10 record replaces the earlier reward.
						reward_ = input.ReadMessage<global::Sh.Settings.Reward>(global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
						break;
					}
				}
			}


			input.CheckLastTagZero();

		}

		#pragma warning disable 1591, 0612
		#region Sh.ServerInteraction.Notifications

		static ClanWarRewardFromChest() {
			object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
		}
		#endregion


		#pragma warning restore 1591, 0612

		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
		{
			return new ClanWarRewardFromChest(input, extensionRegistry);
		}

		public static ClanWarRewardFromChest DefaultInstance {
			get { return defaultInstance; }
		}

		public override ClanWarRewardFromChest DefaultInstanceForType {
			get { return DefaultInstance; }
		}

		/// <summary>
		/// May be null; check before use.
		/// </summary>
		public global::Sh.Settings.Reward Reward {
			get { return reward_; }
		}

		/// <summary>
		/// Writes nothing when reward_ is null, so the default instance encodes to zero bytes.
		/// </summary>
		public override void WriteTo(pb::ICodedOutputStream output) {
			CalcSerializedSize();

			if (reward_ != null) {
				output.WriteMessage(1, reward_);
			}
		}

		public override int SerializedSize {
			get { return CalcSerializedSize(); }
		}

		private int CalcSerializedSize() {
			int size = 0;
			if (reward_ != null) {
				size += pb::CodedOutputStream.ComputeMessageSize(1, reward_);
			}
	

			return size;
		}

		public override int GetHashCode() {
			return 0;
		}

		/// <summary>
		/// Two null rewards are equal; a non-null reward delegates to Reward.Equals.
		/// </summary>
		public override bool Equals(object obj) {
			ClanWarRewardFromChest other = obj as ClanWarRewardFromChest;
			if (other == null) return false;
			if (this.reward_==null && other.reward_ != null
					|| this.reward_!=null && !reward_.Equals(other.reward_)) return false;

			return true;
		}

		public override void PrintTo(global::System.Text.StringBuilder writer) {

			PrintField("reward", true, reward_, writer);
		}

		#region Extensions

		#endregion

	}

	/// <summary>
	/// Carries one int chest id under extension field 28, always written as field 1 even when zero.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed class FriendsGiftsRewardNotification : global::Google.ProtocolBuffers.GeneratedMessageLite<FriendsGiftsRewardNotification>
	{

		private static readonly FriendsGiftsRewardNotification defaultInstance = new FriendsGiftsRewardNotification(0);

		public const int ExtFieldNumber = 28;
		public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, FriendsGiftsRewardNotification> Ext;

		private readonly int chestId_;

		private FriendsGiftsRewardNotification() {}

		public FriendsGiftsRewardNotification(int _chestId){
			chestId_ = _chestId;
		}

		/// <summary>
		/// Tag 8 is field 1 as a varint; no other field is recognised, and a missing one leaves the
		/// id at 0.
		/// </summary>
		public FriendsGiftsRewardNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch(tag) {
					case 0: {
						throw pb::InvalidProtocolBufferException.InvalidTag();
					}
					default: {
						if (pb::WireFormat.IsEndGroupTag(tag)) {
							input.CheckLastTagZero();
							return;
						}

						ParseUnknownField(input, extensionRegistry, tag);
						break;
					}
					case 8: {
						input.ReadInt32(out chestId_);
						break;
					}
				}
			}


			input.CheckLastTagZero();

		}

		#pragma warning disable 1591, 0612
		#region Sh.ServerInteraction.Notifications

		static FriendsGiftsRewardNotification() {
			object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
		}
		#endregion


		#pragma warning restore 1591, 0612

		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
		{
			return new FriendsGiftsRewardNotification(input, extensionRegistry);
		}

		public static FriendsGiftsRewardNotification DefaultInstance {
			get { return defaultInstance; }
		}

		public override FriendsGiftsRewardNotification DefaultInstanceForType {
			get { return DefaultInstance; }
		}

		public int ChestId {
			get { return chestId_; }
		}

		public override void WriteTo(pb::ICodedOutputStream output) {
			CalcSerializedSize();

			output.WriteInt32(1, chestId_);
		}

		public override int SerializedSize {
			get { return CalcSerializedSize(); }
		}

		/// <summary>
		/// A chest id from 0 to 127 takes 2 bytes (tag plus one varint byte), 128 takes 3, and any
		/// negative id takes 11.
		/// </summary>
		private int CalcSerializedSize() {
			int size = 0;
			size += pb::CodedOutputStream.ComputeInt32Size(1, chestId_);


			return size;
		}

		/// <summary>
		/// Constant hash, consistent with Equals.
		/// </summary>
		public override int GetHashCode() {
			return 0;
		}

		/// <summary>
		/// Equal exactly when the chest ids match.
		/// </summary>
		public override bool Equals(object obj) {
			FriendsGiftsRewardNotification other = obj as FriendsGiftsRewardNotification;
			if (other == null) return false;
			if (this.chestId_!= other.chestId_) return false;

			return true;
		}

		public override void PrintTo(global::System.Text.StringBuilder writer) {

			PrintField("chestId", true, chestId_, writer);
		}

		#region Extensions

		#endregion

	}

}
