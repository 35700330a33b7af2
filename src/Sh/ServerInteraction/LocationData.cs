/*
 * Defines immutable protocol-buffer lite request messages. Each holds a few int32 fields, and the
 * two purchase requests also hold an optional nested Resources message. Every class has a
 * stream-parsing constructor that loops over wire tags. Each also has a WriteTo and
 * CalcSerializedSize pair that emits fields in ascending field-number order, plus field-by-field
 * Equals and PrintTo. Each class exposes a CmdFieldNumber constant and a static Cmd handle typed
 * as an extension of BaseRequest, and its static constructor touches LocationRequests.Descriptor
 * so that type is initialized first. WishSuccessRequest alone adds a mutable Builder.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using System;
using System.Text;
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction
{
	/// <summary>
	/// Immutable request with three int32 fields that are always written and one optional int32.
	/// The optional field's presence is tracked by hasForceCost, so a forceCost of 0 can be told
	/// apart from an absent one.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public sealed class TrainingCompleteRequest : GeneratedMessageLite<TrainingCompleteRequest> {
		/// <summary>
		/// Shared empty instance with all ints 0 and forceCost null, so HasForceCost is false.
		/// Serializing it writes only fields 1 to 3, each 2 bytes at value 0, for 6 bytes in total.
		/// </summary>
		static readonly TrainingCompleteRequest defaultInstance = new TrainingCompleteRequest(0, 0, 0, null);
		/// <summary>
		/// Constant numbering this command; the request classes here use distinct values (221, 223,
		/// 224, 225 and 229 to 233).
		/// </summary>
		public const int CmdFieldNumber = 221;
		public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.TrainingCompleteRequest> Cmd;
		readonly int unitId_;
		readonly int statType_;
		readonly int statValue_;
		/// <summary>
		/// Presence flag for forceCost_. forceCost_ itself stays 0 when absent, so callers must
		/// check HasForceCost before relying on ForceCost.
		/// </summary>
		readonly bool hasForceCost;
		readonly int forceCost_;
		
		private TrainingCompleteRequest() { }
		
		/// <summary>
		/// Builds an outgoing request. Passing null (the default) for _forceCost leaves
		/// hasForceCost false, so field 4 is omitted on the wire. Passing 0 sets the flag and
		/// writes field 4 with value 0.
		/// </summary>
		public TrainingCompleteRequest(int _unitId, int _statType, int _statValue, int? _forceCost = null) {
			this.unitId_ = _unitId;
			this.statType_ = _statType;
			this.statValue_ = _statValue;
			if (_forceCost != null) {
				this.forceCost_ = _forceCost.Value;
				hasForceCost = true;
			}
		}
		/// <summary>
		/// Parses a message from a stream, filling the readonly fields through out parameters,
		/// which C# permits inside a constructor. Any field absent from the input keeps its
		/// default: 0, and false for hasForceCost.
		/// </summary>
		public TrainingCompleteRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			uint tag;
			// ReadTag returns false at end of input. Each tag is (fieldNumber << 3) | wireType, so
			// 8, 16, 24 and 32 are fields 1 to 4 with varint wire type 0.
			while (input.ReadTag(out tag)) {
				switch (tag) {
					// Tag 0 is never a valid protobuf tag, so parsing aborts with an exception
					// instead of treating it as a field.
					case 0: {
						throw pb::InvalidProtocolBufferException.InvalidTag();
					}
					default: {
						// An end-group tag ends this message when it is embedded as a group;
						// parsing stops and keeps the fields read so far.
						if (pb::WireFormat.IsEndGroupTag(tag)) {
							input.CheckLastTagZero();
							
							return;
						}
						
						// Any other nonzero tag, such as a field number this class does not
						// recognize, is handed to ParseUnknownField rather than raising an error.
						ParseUnknownField(input, extensionRegistry, tag);
						
						break;
					}
					
					// If a field appears more than once, the later value overwrites the earlier
					// one, following protobuf's last-wins rule for scalars.
					case 8: {
						input.ReadInt32(out unitId_);
						break;
					}
					case 16: {
						input.ReadInt32(out statType_);
						break;
					}
					case 24: {
						input.ReadInt32(out statValue_);
						break;
					}
					case 32: {
						// ReadInt32 returns whether a value was read, and that result becomes the
						// presence flag. Receiving field 4, even with value 0, marks forceCost as
						// set.
						hasForceCost = input.ReadInt32(out forceCost_);
						break;
					}
				}
			}
			// Final check on the last tag once ReadTag reports that no more input remains.
			input.CheckLastTagZero();
		}
		/// <summary>
		/// Touches LocationRequests.Descriptor only to force that type's static initialization
		/// before this class is first used; the comparison result is discarded.
		/// </summary>
		static TrainingCompleteRequest() {
			object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
		}
		#region Lite runtime methods
		/// <summary>
		/// Factory reached through the IMessageLite interface, for example when a DefaultInstance
		/// serves as the prototype for parsing. It always builds a fresh instance from the stream.
		/// </summary>
		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			return new TrainingCompleteRequest(input, extensionRegistry);
		}
		
		public static TrainingCompleteRequest DefaultInstance {
			get { return defaultInstance; }
		}
		
		public override TrainingCompleteRequest DefaultInstanceForType {
			get { return DefaultInstance; }
		}
		
		public int UnitId {
			get { return unitId_; }
		}
		
		public int StatType {
			get { return statType_; }
		}
		
		public int StatValue {
			get { return statValue_; }
		}
		
		public bool HasForceCost {
			get { return hasForceCost; }
		}
		/// <summary>
		/// Returns 0 when HasForceCost is false, which cannot be told apart from an explicit cost
		/// of 0 without checking the flag.
		/// </summary>
		public int ForceCost {
			get { return forceCost_; }
		}
		/// <summary>
		/// Writes fields in ascending field-number order. Fields 1 to 3 are written even when 0,
		/// and field 4 only when its presence flag is set.
		/// </summary>
		public override void WriteTo(pb::ICodedOutputStream output) {
			CalcSerializedSize();
			
			output.WriteInt32(1, unitId_);
			output.WriteInt32(2, statType_);
			output.WriteInt32(3, statValue_);
			if (hasForceCost) {
				output.WriteInt32(4, forceCost_);
			}
		}
		/// <summary>
		/// Sums tag-plus-varint sizes under the same conditions WriteTo uses. For example, unitId 5
		/// costs 2 bytes (1 tag byte and 1 value byte) and 300 costs 3. A negative value costs 11,
		/// because int32 negatives are sign-extended to a 10-byte varint.
		/// </summary>
		private int CalcSerializedSize() {
			int size = 0;
			size += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
			size += pb::CodedOutputStream.ComputeInt32Size(2, statType_);
			size += pb::CodedOutputStream.ComputeInt32Size(3, statValue_);
			if (hasForceCost) {
				size += pb::CodedOutputStream.ComputeInt32Size(4, forceCost_);
			}
			return size;
		}
		
		/// <summary>
		/// Recomputed on every access; since all fields are readonly, the result never changes for
		/// a given instance.
		/// </summary>
		public override int SerializedSize {
			get {
				return CalcSerializedSize();
			}
		}
		/// <summary>
		/// Every instance hashes to 0, which stays consistent with Equals because equal messages
		/// always share a hash.
		/// </summary>
		public override int GetHashCode() {
			return 0;
		}
		public override bool Equals(object obj) {
			TrainingCompleteRequest other = obj as TrainingCompleteRequest;
			if (other == null) return false;
			if (unitId_ != other.unitId_) return false;
			if (statType_ != other.statType_) return false;
			if (statValue_ != other.statValue_) return false;
			// forceCost_ is compared only when both sides have it set, so two messages that both
			// lack field 4 are equal whatever their forceCost_ values. A mismatch in the flag
			// alone makes them unequal.
			if (hasForceCost != other.hasForceCost || (hasForceCost && !forceCost_.Equals(other.forceCost_))) return false;
			return true;
		}
		/// <summary>
		/// Prints the three always-present fields unconditionally and forceCost only when its flag
		/// is set. Presence is passed as PrintField's second argument.
		/// </summary>
		public override void PrintTo(global::System.Text.StringBuilder writer) {
			PrintField("unitId", true, unitId_, writer);
			PrintField("statType", true, statType_, writer);
			PrintField("statValue", true, statValue_, writer);
			PrintField("forceCost", hasForceCost, forceCost_, writer);
		}
		#endregion
		
	}
	
	/// <summary>
	/// Request with a single int32 unitId, always written as field 1.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public sealed class GrowUpChildRequest : GeneratedMessageLite<GrowUpChildRequest> {
		/// <summary>
		/// Default instance has unitId 0, which serializes to 2 bytes: tag 8, then a zero varint.
		/// </summary>
		static readonly GrowUpChildRequest defaultInstance = new GrowUpChildRequest(0);
		public const int CmdFieldNumber = 223;
		public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.GrowUpChildRequest> Cmd;
		readonly int unitId_;
		
		private GrowUpChildRequest() { }
		
		public GrowUpChildRequest(int _unitId) {
			this.unitId_ = _unitId;
		}
		/// <summary>
		/// Same tag loop as the other requests. Only tag 8 (field 1, varint) is recognized, and
		/// every other nonzero tag goes to ParseUnknownField.
		/// </summary>
		public GrowUpChildRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch (tag) {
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
						input.ReadInt32(out unitId_);
						break;
					}
				}
			}
			input.CheckLastTagZero();
		}
		static GrowUpChildRequest() {
			object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
		}
		#region Lite runtime methods
		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			return new GrowUpChildRequest(input, extensionRegistry);
		}
		
		public static GrowUpChildRequest DefaultInstance {
			get { return defaultInstance; }
		}
		
		public override GrowUpChildRequest DefaultInstanceForType {
			get { return DefaultInstance; }
		}
		
		public int UnitId {
			get { return unitId_; }
		}
		
		/// <summary>
		/// Always writes field 1, even when unitId is 0, so the encoded output is never empty.
		/// </summary>
		public override void WriteTo(pb::ICodedOutputStream output) {
			CalcSerializedSize();
			
			output.WriteInt32(1, unitId_);
		}
		private int CalcSerializedSize() {
			int size = 0;
			size += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
			return size;
		}
		
		public override int SerializedSize {
			get {
				return CalcSerializedSize();
			}
		}
		public override int GetHashCode() {
			return 0;
		}
		/// <summary>
		/// Equality depends only on unitId_. The as cast also rejects null and objects of any other
		/// type.
		/// </summary>
		public override bool Equals(object obj) {
			GrowUpChildRequest other = obj as GrowUpChildRequest;
			if (other == null) return false;
			if (unitId_ != other.unitId_) return false;
			return true;
		}
		public override void PrintTo(global::System.Text.StringBuilder writer) {
			PrintField("unitId", true, unitId_, writer);
		}
		#endregion
		
	}
	
	/// <summary>
	/// Two-int request plus a mutable Builder; the message stays immutable, and the Builder only
	/// collects values until Build is called.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public sealed class WishSuccessRequest : GeneratedMessageLite<WishSuccessRequest> {
		/// <summary>
		/// Default instance with both fields at 0 serializes to 4 bytes, 2 per field.
		/// </summary>
		static readonly WishSuccessRequest defaultInstance = new WishSuccessRequest(0, 0);
		public const int CmdFieldNumber = 224;
		public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.WishSuccessRequest> Cmd;
		readonly int timestamp_;
		readonly int unitId_;
		
		private WishSuccessRequest() { }
		
		/// <summary>
		/// Takes timestamp first, then unitId, matching field numbers 1 and 2 on the wire.
		/// </summary>
		public WishSuccessRequest(int _timestamp, int _unitId) {
			this.timestamp_ = _timestamp;
			this.unitId_ = _unitId;
		}
		/// <summary>
		/// Tag 8 fills timestamp_ (field 1) and tag 16 fills unitId_ (field 2). Either may be
		/// missing, in which case it stays 0.
		/// </summary>
		public WishSuccessRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch (tag) {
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
						input.ReadInt32(out timestamp_);
						break;
					}
					case 16: {
						input.ReadInt32(out unitId_);
						break;
					}
				}
			}
			input.CheckLastTagZero();
		}
		static WishSuccessRequest() {
			object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
		}
		#region Lite runtime methods
		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			return new WishSuccessRequest(input, extensionRegistry);
		}
		
		public static WishSuccessRequest DefaultInstance {
			get { return defaultInstance; }
		}
		
		public override WishSuccessRequest DefaultInstanceForType {
			get { return DefaultInstance; }
		}
		
		/// <summary>
		/// Stored as int32 and encoded as a varint, so any value of 2^28 or more takes 5 value
		/// bytes plus the tag byte.
		/// </summary>
		public int Timestamp {
			get { return timestamp_; }
		}
		
		public int UnitId {
			get { return unitId_; }
		}
		
		/// <summary>
		/// timestamp is written before unitId, in field-number order, and both are written even
		/// when 0.
		/// </summary>
		public override void WriteTo(pb::ICodedOutputStream output) {
			CalcSerializedSize();
			
			output.WriteInt32(1, timestamp_);
			output.WriteInt32(2, unitId_);
		}
		private int CalcSerializedSize() {
			int size = 0;
			size += pb::CodedOutputStream.ComputeInt32Size(1, timestamp_);
			size += pb::CodedOutputStream.ComputeInt32Size(2, unitId_);
			return size;
		}
		
		public override int SerializedSize {
			get {
				return CalcSerializedSize();
			}
		}
		public override int GetHashCode() {
			return 0;
		}
		/// <summary>
		/// Two requests are equal only when both timestamp_ and unitId_ match.
		/// </summary>
		public override bool Equals(object obj) {
			WishSuccessRequest other = obj as WishSuccessRequest;
			if (other == null) return false;
			if (timestamp_ != other.timestamp_) return false;
			if (unitId_ != other.unitId_) return false;
			return true;
		}
		public override void PrintTo(global::System.Text.StringBuilder writer) {
			PrintField("timestamp", true, timestamp_, writer);
			PrintField("unitId", true, unitId_, writer);
		}
		#endregion
		

		/// <summary>
		/// Declared new to hide an inherited member of the same name. Returns a fresh Builder whose
		/// values both start at 0.
		/// </summary>
		public static new Builder CreateBuilder() {
			return new Builder();
		}

		/// <summary>
		/// Mutable accumulator for the two fields. Each setter returns the builder itself so calls
		/// can be chained, as in CreateBuilder().SetTimestamp(100).SetUnitId(7).Build().
		/// </summary>
		public new sealed class Builder {
			private int timestamp_;
			private int unitId_;

			public Builder SetTimestamp(int value) {
				timestamp_ = value;
				return this;
			}

			public Builder SetUnitId(int value) {
				unitId_ = value;
				return this;
			}

			/// <summary>
			/// Each call creates a new immutable message from the current values, so the builder
			/// can be changed and built again without affecting messages already built. Any field
			/// never set is 0.
			/// </summary>
			public WishSuccessRequest Build() {
				return new WishSuccessRequest(timestamp_, unitId_);
			}
		}
	}
	
	/// <summary>
	/// Request carrying one int32 roomId as field 1.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public sealed class RoomConstructedRequest : GeneratedMessageLite<RoomConstructedRequest> {
		/// <summary>
		/// Default instance has roomId 0, which still serializes to 2 bytes because the field is
		/// always written.
		/// </summary>
		static readonly RoomConstructedRequest defaultInstance = new RoomConstructedRequest(0);
		public const int CmdFieldNumber = 225;
		public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.RoomConstructedRequest> Cmd;
		readonly int roomId_;
		
		private RoomConstructedRequest() { }
		
		public RoomConstructedRequest(int _roomId) {
			this.roomId_ = _roomId;
		}
		/// <summary>
		/// Only tag 8 is read, into roomId_; other nonzero tags go to ParseUnknownField.
		/// </summary>
		public RoomConstructedRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch (tag) {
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
						input.ReadInt32(out roomId_);
						break;
					}
				}
			}
			input.CheckLastTagZero();
		}
		static RoomConstructedRequest() {
			object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
		}
		#region Lite runtime methods
		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			return new RoomConstructedRequest(input, extensionRegistry);
		}
		
		public static RoomConstructedRequest DefaultInstance {
			get { return defaultInstance; }
		}
		
		public override RoomConstructedRequest DefaultInstanceForType {
			get { return DefaultInstance; }
		}
		
		public int RoomId {
			get { return roomId_; }
		}
		
		/// <summary>
		/// Writes roomId as field 1 unconditionally, so a roomId of 0 still produces 2 bytes.
		/// </summary>
		public override void WriteTo(pb::ICodedOutputStream output) {
			CalcSerializedSize();
			
			output.WriteInt32(1, roomId_);
		}
		private int CalcSerializedSize() {
			int size = 0;
			size += pb::CodedOutputStream.ComputeInt32Size(1, roomId_);
			return size;
		}
		
		public override int SerializedSize {
			get {
				return CalcSerializedSize();
			}
		}
		public override int GetHashCode() {
			return 0;
		}
		/// <summary>
		/// Compares only roomId_, after the as cast has rejected null and other types.
		/// </summary>
		public override bool Equals(object obj) {
			RoomConstructedRequest other = obj as RoomConstructedRequest;
			if (other == null) return false;
			if (roomId_ != other.roomId_) return false;
			return true;
		}
		public override void PrintTo(global::System.Text.StringBuilder writer) {
			PrintField("roomId", true, roomId_, writer);
		}
		#endregion
		
	}
	
	/// <summary>
	/// Request carrying one int32 questId as field 1. Its wire layout matches
	/// ResetDailyQuestRequest, but its CmdFieldNumber is 229.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public sealed class ClaimQuestRewardRequest : GeneratedMessageLite<ClaimQuestRewardRequest> {
		static readonly ClaimQuestRewardRequest defaultInstance = new ClaimQuestRewardRequest(0);
		public const int CmdFieldNumber = 229;
		public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ClaimQuestRewardRequest> Cmd;
		readonly int questId_;
		
		private ClaimQuestRewardRequest() { }
		
		public ClaimQuestRewardRequest(int _questId) {
			this.questId_ = _questId;
		}
		/// <summary>
		/// Reads tag 8 into questId_; if the tag is absent the id stays 0, the same as the default
		/// instance.
		/// </summary>
		public ClaimQuestRewardRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch (tag) {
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
						input.ReadInt32(out questId_);
						break;
					}
				}
			}
			input.CheckLastTagZero();
		}
		static ClaimQuestRewardRequest() {
			object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
		}
		#region Lite runtime methods
		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			return new ClaimQuestRewardRequest(input, extensionRegistry);
		}
		
		public static ClaimQuestRewardRequest DefaultInstance {
			get { return defaultInstance; }
		}
		
		public override ClaimQuestRewardRequest DefaultInstanceForType {
			get { return DefaultInstance; }
		}
		
		public int QuestId {
			get { return questId_; }
		}
		
		/// <summary>
		/// Field 1 is always written, so an encoded request is never empty.
		/// </summary>
		public override void WriteTo(pb::ICodedOutputStream output) {
			CalcSerializedSize();
			
			output.WriteInt32(1, questId_);
		}
		private int CalcSerializedSize() {
			int size = 0;
			size += pb::CodedOutputStream.ComputeInt32Size(1, questId_);
			return size;
		}
		
		public override int SerializedSize {
			get {
				return CalcSerializedSize();
			}
		}
		public override int GetHashCode() {
			return 0;
		}
		/// <summary>
		/// Compares only questId_. A ResetDailyQuestRequest with the same id is still unequal,
		/// because the as cast yields null for that type.
		/// </summary>
		public override bool Equals(object obj) {
			ClaimQuestRewardRequest other = obj as ClaimQuestRewardRequest;
			if (other == null) return false;
			if (questId_ != other.questId_) return false;
			return true;
		}
		public override void PrintTo(global::System.Text.StringBuilder writer) {
			PrintField("questId", true, questId_, writer);
		}
		#endregion
		
	}
	
	/// <summary>
	/// Request carrying one int32 chapterId as field 1.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public sealed class ClaimChapterRewardRequest : GeneratedMessageLite<ClaimChapterRewardRequest> {
		static readonly ClaimChapterRewardRequest defaultInstance = new ClaimChapterRewardRequest(0);
		public const int CmdFieldNumber = 230;
		public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ClaimChapterRewardRequest> Cmd;
		readonly int chapterId_;
		
		private ClaimChapterRewardRequest() { }
		
		public ClaimChapterRewardRequest(int _chapterId) {
			this.chapterId_ = _chapterId;
		}
		/// <summary>
		/// Reads tag 8 into chapterId_; a repeated tag overwrites the earlier value.
		/// </summary>
		public ClaimChapterRewardRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch (tag) {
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
						input.ReadInt32(out chapterId_);
						break;
					}
				}
			}
			input.CheckLastTagZero();
		}
		static ClaimChapterRewardRequest() {
			object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
		}
		#region Lite runtime methods
		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			return new ClaimChapterRewardRequest(input, extensionRegistry);
		}
		
		public static ClaimChapterRewardRequest DefaultInstance {
			get { return defaultInstance; }
		}
		
		public override ClaimChapterRewardRequest DefaultInstanceForType {
			get { return DefaultInstance; }
		}
		
		public int ChapterId {
			get { return chapterId_; }
		}
		
		/// <summary>
		/// Writes chapterId as field 1 even when it is 0.
		/// </summary>
		public override void WriteTo(pb::ICodedOutputStream output) {
			CalcSerializedSize();
			
			output.WriteInt32(1, chapterId_);
		}
		private int CalcSerializedSize() {
			int size = 0;
			size += pb::CodedOutputStream.ComputeInt32Size(1, chapterId_);
			return size;
		}
		
		public override int SerializedSize {
			get {
				return CalcSerializedSize();
			}
		}
		public override int GetHashCode() {
			return 0;
		}
		/// <summary>
		/// Equality depends only on chapterId_.
		/// </summary>
		public override bool Equals(object obj) {
			ClaimChapterRewardRequest other = obj as ClaimChapterRewardRequest;
			if (other == null) return false;
			if (chapterId_ != other.chapterId_) return false;
			return true;
		}
		public override void PrintTo(global::System.Text.StringBuilder writer) {
			PrintField("chapterId", true, chapterId_, writer);
		}
		#endregion
		
	}
	
	/// <summary>
	/// Request carrying one int32 questId as field 1. It has the same layout as
	/// ClaimQuestRewardRequest, and its CmdFieldNumber is 231.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public sealed class ResetDailyQuestRequest : GeneratedMessageLite<ResetDailyQuestRequest> {
		static readonly ResetDailyQuestRequest defaultInstance = new ResetDailyQuestRequest(0);
		public const int CmdFieldNumber = 231;
		public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.ResetDailyQuestRequest> Cmd;
		readonly int questId_;
		
		private ResetDailyQuestRequest() { }
		
		public ResetDailyQuestRequest(int _questId) {
			this.questId_ = _questId;
		}
		/// <summary>
		/// Reads tag 8 into questId_; every other nonzero tag goes to ParseUnknownField.
		/// </summary>
		public ResetDailyQuestRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch (tag) {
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
						input.ReadInt32(out questId_);
						break;
					}
				}
			}
			input.CheckLastTagZero();
		}
		static ResetDailyQuestRequest() {
			object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
		}
		#region Lite runtime methods
		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			return new ResetDailyQuestRequest(input, extensionRegistry);
		}
		
		public static ResetDailyQuestRequest DefaultInstance {
			get { return defaultInstance; }
		}
		
		public override ResetDailyQuestRequest DefaultInstanceForType {
			get { return DefaultInstance; }
		}
		
		public int QuestId {
			get { return questId_; }
		}
		
		public override void WriteTo(pb::ICodedOutputStream output) {
			CalcSerializedSize();
			
			output.WriteInt32(1, questId_);
		}
		private int CalcSerializedSize() {
			int size = 0;
			size += pb::CodedOutputStream.ComputeInt32Size(1, questId_);
			return size;
		}
		
		public override int SerializedSize {
			get {
				return CalcSerializedSize();
			}
		}
		public override int GetHashCode() {
			return 0;
		}
		/// <summary>
		/// Compares only questId_, after the as cast has rejected null and other types.
		/// </summary>
		public override bool Equals(object obj) {
			ResetDailyQuestRequest other = obj as ResetDailyQuestRequest;
			if (other == null) return false;
			if (questId_ != other.questId_) return false;
			return true;
		}
		public override void PrintTo(global::System.Text.StringBuilder writer) {
			PrintField("questId", true, questId_, writer);
		}
		#endregion
		
	}
	
	/// <summary>
	/// Request with an int32 shopGoodId and an optional nested Resources message. Presence of the
	/// nested message is signalled by a non-null reference rather than a separate flag.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public sealed class BuyChestRequest : GeneratedMessageLite<BuyChestRequest> {
		/// <summary>
		/// Default instance has shopGoodId 0 and no resources, so it serializes to just field 1,
		/// which is 2 bytes.
		/// </summary>
		static readonly BuyChestRequest defaultInstance = new BuyChestRequest(0, null);
		public const int CmdFieldNumber = 232;
		public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.BuyChestRequest> Cmd;
		readonly int shopGoodId_;
		readonly global::Sh.Settings.Resources resources_;
		
		private BuyChestRequest() { }
		
		/// <summary>
		/// Passing null for _resources makes HasResources false and causes field 2 to be omitted
		/// when writing.
		/// </summary>
		public BuyChestRequest(int _shopGoodId, global::Sh.Settings.Resources _resources) {
			this.shopGoodId_ = _shopGoodId;
			this.resources_ = _resources;
		}
		public BuyChestRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch (tag) {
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
						input.ReadInt32(out shopGoodId_);
						break;
					}
					// Tag 18 is field 2 with wire type 2, length-delimited: (2 << 3) | 2.
					// ReadMessage parses the embedded bytes using Resources.DefaultInstance as the
					// prototype, and the assignment replaces any earlier value.
					case 18: {
						resources_ = input.ReadMessage(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
						break;
					}
				}
			}
			input.CheckLastTagZero();
		}
		static BuyChestRequest() {
			object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
		}
		#region Lite runtime methods
		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			return new BuyChestRequest(input, extensionRegistry);
		}
		
		public static BuyChestRequest DefaultInstance {
			get { return defaultInstance; }
		}
		
		public override BuyChestRequest DefaultInstanceForType {
			get { return DefaultInstance; }
		}
		
		public int ShopGoodId {
			get { return shopGoodId_; }
		}
		
		/// <summary>
		/// Presence is derived from the reference itself, so it is false for the default instance
		/// and for any request built or parsed without field 2.
		/// </summary>
		public bool HasResources {
			get { return resources_ != null; }
		}
		public global::Sh.Settings.Resources Resources {
			get { return resources_; }
		}
		
		/// <summary>
		/// Writes field 1 always and field 2 only when resources_ is non-null.
		/// </summary>
		public override void WriteTo(pb::ICodedOutputStream output) {
			CalcSerializedSize();
			
			output.WriteInt32(1, shopGoodId_);
			if (resources_ != null) {
				output.WriteMessage(2, resources_);
			}
		}
		/// <summary>
		/// ComputeMessageSize adds the tag, a length prefix and the nested message's serialized
		/// size. For example, a 10-byte nested message adds 1 + 1 + 10 = 12.
		/// </summary>
		private int CalcSerializedSize() {
			int size = 0;
			size += pb::CodedOutputStream.ComputeInt32Size(1, shopGoodId_);
			if (resources_ != null) {
				size += pb::CodedOutputStream.ComputeMessageSize(2, resources_);
			}
			return size;
		}
		
		public override int SerializedSize {
			get {
				return CalcSerializedSize();
			}
		}
		public override int GetHashCode() {
			return 0;
		}
		public override bool Equals(object obj) {
			BuyChestRequest other = obj as BuyChestRequest;
			if (other == null) return false;
			if (shopGoodId_ != other.shopGoodId_) return false;
			// Nested messages are compared only if at least one side has one, so two nulls count
			// as equal. If this side is null and the other is not, the result is false; otherwise
			// resources_.Equals(other.resources_) decides.
			if (resources_ != null || other.resources_ != null) {
				if (resources_ == null || !resources_.Equals(other.resources_)) return false;
			}
			return true;
		}
		public override void PrintTo(global::System.Text.StringBuilder writer) {
			PrintField("shopGoodId", true, shopGoodId_, writer);
			// resources is printed only when present, since its presence argument is the null
			// check.
			PrintField("resources", resources_ != null, resources_, writer);
		}
		#endregion
		
	}
	
	/// <summary>
	/// Request pairing a nested Resources message (field 1) with an int32 cost (field 2). The
	/// message comes first on the wire, the reverse of BuyChestRequest's layout.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	public sealed class BuyResourcesRequest : GeneratedMessageLite<BuyResourcesRequest> {
		/// <summary>
		/// Default instance has no resources and cost 0, so only field 2 is written, which is 2
		/// bytes.
		/// </summary>
		static readonly BuyResourcesRequest defaultInstance = new BuyResourcesRequest(null, 0);
		public const int CmdFieldNumber = 233;
		public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.BuyResourcesRequest> Cmd;
		readonly global::Sh.Settings.Resources resources_;
		readonly int cost_;
		
		private BuyResourcesRequest() { }
		
		public BuyResourcesRequest(global::Sh.Settings.Resources _resources, int _cost) {
			this.resources_ = _resources;
			this.cost_ = _cost;
		}
		public BuyResourcesRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch (tag) {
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
					
					// Tag 10 is field 1, length-delimited: (1 << 3) | 2. The parsed message
					// replaces any earlier one.
					case 10: {
						resources_ = input.ReadMessage(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
						break;
					}
					// Tag 16 is field 2 as a varint; if it is absent, cost stays 0.
					case 16: {
						input.ReadInt32(out cost_);
						break;
					}
				}
			}
			input.CheckLastTagZero();
		}
		static BuyResourcesRequest() {
			object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
		}
		#region Lite runtime methods
		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
			return new BuyResourcesRequest(input, extensionRegistry);
		}
		
		public static BuyResourcesRequest DefaultInstance {
			get { return defaultInstance; }
		}
		
		public override BuyResourcesRequest DefaultInstanceForType {
			get { return DefaultInstance; }
		}
		
		/// <summary>
		/// May be null, since both the constructor and the parser allow field 1 to be absent. This
		/// class has no HasResources property, so callers compare the value with null.
		/// </summary>
		public global::Sh.Settings.Resources Resources {
			get { return resources_; }
		}
		
		public int Cost {
			get { return cost_; }
		}
		
		/// <summary>
		/// Resources is written first and only when non-null. cost is always written, so the
		/// encoded output is never empty.
		/// </summary>
		public override void WriteTo(pb::ICodedOutputStream output) {
			CalcSerializedSize();
			if (resources_ != null) {
				output.WriteMessage(1, resources_);
			}
			output.WriteInt32(2, cost_);
		}
		private int CalcSerializedSize() {
			int size = 0;
			if (resources_ != null) {
				size += pb::CodedOutputStream.ComputeMessageSize(1, resources_);
			}
			size += pb::CodedOutputStream.ComputeInt32Size(2, cost_);
			return size;
		}
		
		public override int SerializedSize {
			get {
				return CalcSerializedSize();
			}
		}
		public override int GetHashCode() {
			return 0;
		}
		/// <summary>
		/// A null Resources on both sides counts as equal. If only this side is null the result is
		/// false; otherwise the nested Equals decides before cost is compared.
		/// </summary>
		public override bool Equals(object obj) {
			BuyResourcesRequest other = obj as BuyResourcesRequest;
			if (other == null) return false;
			if (resources_ != null || other.resources_ != null) {
				if (resources_ == null || !resources_.Equals(other.resources_)) return false;
			}
			if (cost_ != other.cost_) return false;
			return true;
		}
		/// <summary>
		/// Both fields are passed to PrintField with presence true, regardless of their values.
		/// </summary>
		public override void PrintTo(global::System.Text.StringBuilder writer) {
			PrintField("resources", true, resources_, writer);
			PrintField("cost", true, cost_, writer);
		}
		#endregion
		
	}
	
}
