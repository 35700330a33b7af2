/*
 * Holds an immutable squad restriction made of an optional CountLimiter, an optional
 * Settings.Restriction and an LID string. They decode from and encode to fields 1, 2 and 3.
 * CountLimiter is a nested message that pairs a CompareType with an integer count and is encoded
 * as two varints. The presence of each optional part is exposed through HasLimit and
 * HasRestriction; PrintTo uses those flags, while encoding and Equals check the fields for null
 * directly. Every default instance here has null or zero-valued fields, except the limiter's
 * default type, EQUAL.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Sh {
  namespace ServerInteraction {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class SquadRestriction : pb::GeneratedMessageLite<SquadRestriction> {
		private SquadRestriction() {

		}
        /// <summary>
        /// The parameter order is lID, limit, restriction, which differs from the field numbers 1
        /// limit, 2 restriction, 3 LID. Callers must follow the parameters, not the wire order.
        /// </summary>
        public SquadRestriction(string _lID, Types.CountLimiter _limit, global::Sh.Settings.Restriction _restriction) {
            limit_ = _limit;
			restriction_ = _restriction;
			lID_ = _lID;
        }
			public SquadRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
						// Tags 10, 18 and 26 are fields 1 to 3 length-delimited. A repeated tag
						// replaces the earlier value, and an absent one leaves the field null.
						case 10: {
							limit_ = input.ReadMessage<Types.CountLimiter>(Types.CountLimiter.DefaultInstance, extensionRegistry);
							break;
						}
						case 18: {
							restriction_ = input.ReadMessage<global::Sh.Settings.Restriction>(global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
							break;
						}
						case 26: {
							input.ReadString(out lID_);
							break;
						}
					}
				}
				
				input.CheckLastTagZero();
			}
			
			static SquadRestriction() {
				defaultInstance = new SquadRestriction(null, null, null);
				object.ReferenceEquals(Sh.ServerInteraction.ClanWars.Descriptor, null);
			}
			public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
				return new SquadRestriction(input, extensionRegistry);
			}
			
			private static readonly SquadRestriction defaultInstance;
			public static SquadRestriction DefaultInstance {
				get {
					return defaultInstance;
				}
			}
			public override SquadRestriction DefaultInstanceForType {
				get {
					return DefaultInstance;
				}
			}
			#region Nested types
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public static class Types {
				/// <summary>
				/// A comparison rule: Type says how to compare and Count is the integer it compares
				/// against.
				/// </summary>
				[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
				public sealed class CountLimiter : pb::GeneratedMessageLite<CountLimiter> {
					private CountLimiter() {
						
					}
					public CountLimiter(global::Sh.Settings.CompareType _type, int _count) {
						type_ = _type;
						count_ = _count;
					}
					public CountLimiter(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
								// Tag 8 is field 1 as a varint (the enum) and tag 16 is field 2 as
								// a varint (the count), (2 << 3) | 0.
								case 8: {
									input.ReadEnum(ref type_);
									break;
								}
								case 16: {
									input.ReadInt32(out count_);
									break;
								}
							}
						}
						
						input.CheckLastTagZero();
					}
					
					static CountLimiter() {
						defaultInstance = new CountLimiter(global::Sh.Settings.CompareType.EQUAL, 0);
						object.ReferenceEquals(Sh.ServerInteraction.ClanWars.Descriptor, null);
					}
					public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
						return new CountLimiter(input, extensionRegistry);
					}

					private static readonly CountLimiter defaultInstance;
					public static CountLimiter DefaultInstance {
						get {
							return defaultInstance;
						}
					}
					public override CountLimiter DefaultInstanceForType {
						get {
							return DefaultInstance;
						}
					}

                    /// <summary>
                    /// Field initializers run before either constructor body. So a stream without
                    /// tag 8 leaves Type at EQUAL rather than the enum's zero value.
                    /// </summary>
                    private readonly global::Sh.Settings.CompareType type_ = global::Sh.Settings.CompareType.EQUAL;
					public global::Sh.Settings.CompareType Type {
						get {
							return type_;
						}
					}
					
					private readonly int count_;
					public int Count {
						get {
							return count_;
						}
					}
					
					public override void WriteTo(pb::ICodedOutputStream output) {
						CalcSerializedSize();
						// Both fields are always written, including EQUAL and a count of 0. The
						// enum goes out as its integer value.
						output.WriteEnum(1, (int) Type, Type);
						output.WriteInt32(2, Count);
					}
					public override int SerializedSize {
						get {
							return CalcSerializedSize();
						}
					}
					
					private int CalcSerializedSize() {
						int size = 0;
						// For example, Count 5 adds 2 bytes: tag 16 plus a one-byte varint. The
						// enum adds its tag byte plus the varint of its integer value.
						size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
						size += pb::CodedOutputStream.ComputeInt32Size(2, Count);
						return size;
					}
					
					public override int GetHashCode() {
						int hash = 0;
						return hash;
					}
					
					public override bool Equals(object obj) {
						CountLimiter other = obj as CountLimiter;
						if (other == null)
							return false;
						if (Type != other.Type)
							return false;
						if (Count != other.Count)
							return false;
						return true;
					}
					
					public override void PrintTo(global::System.Text.StringBuilder writer) {
						PrintField("type", true, Type, writer);
						PrintField("count", true, Count, writer);
					}
				}

			}
			#endregion
			
			/// <summary>
			/// Presence is judged by reference only. A limiter whose fields are all default still
			/// counts as present.
			/// </summary>
			public bool HasLimit {
				get {
					return limit_ != null;
				}
			}
			private readonly Types.CountLimiter limit_;
			public Types.CountLimiter Limit {
				get {
					return limit_;
				}
			}
			
			public bool HasRestriction {
				get {
					return restriction_ != null;
				}
			}
			private readonly global::Sh.Settings.Restriction restriction_;
			public global::Sh.Settings.Restriction Restriction {
				get {
					return restriction_;
				}
			}
			
			private readonly string lID_;
			public string LID {
				get {
					return lID_;
				}
			}
			
			public override void WriteTo(pb::ICodedOutputStream output) {
				CalcSerializedSize();
				if (limit_ != null) {
					output.WriteMessage(1, Limit);
				}
				if (restriction_ != null) {
					output.WriteMessage(2, Restriction);
				}
				// LID is written even when the other two fields are absent, so a message with only
				// an LID still round-trips that string.
				output.WriteString(3, LID);
			}
			public override int SerializedSize {
				get {
					return CalcSerializedSize();
				}
			}
			
			private int CalcSerializedSize() {
				int size = 0;
				if (limit_ != null) {
					size += pb::CodedOutputStream.ComputeMessageSize(1, Limit);
				}
				if (restriction_ != null) {
					size += pb::CodedOutputStream.ComputeMessageSize(2, Restriction);
				}
				size += pb::CodedOutputStream.ComputeStringSize(3, LID);
				return size;
			}
			
			public override int GetHashCode() {
				int hash = 0;
				return hash;
			}
			
			public override bool Equals(object obj) {
				SquadRestriction other = obj as SquadRestriction;
				if (other == null)
					return false;
				// Each optional part matches when both sides are null, or when this side's Equals
				// accepts the other. This delegates into CountLimiter.Equals and
				// Restriction.Equals.
				if (!(limit_ == null && other.limit_ == null || limit_ != null && limit_.Equals(other.limit_))) {
					return false;
				}
				if (!(restriction_ == null && other.restriction_ == null || restriction_ != null && restriction_.Equals(other.restriction_))) {
					return false;
				}
				if (LID != other.LID)
					return false;
				return true;
			}
			
			public override void PrintTo(global::System.Text.StringBuilder writer) {
				// The Has flags let PrintTo handle an absent limit or restriction, while LID is
				// passed as always present.
				PrintField("limit", HasLimit, Limit, writer);
				PrintField("restriction", HasRestriction, Restriction, writer);
				PrintField("LID", true, LID, writer);
			}
    }
    
  }
  
}

#endregion
