/*
 * Holds an immutable message that pairs an integer id with a ClanWarPointBattleState. It is built
 * either from values or by decoding protobuf wire data in the stream constructor, which Create on
 * any instance (such as DefaultInstance) calls. WriteTo and SerializedSize share one size
 * computation. The shared default has id 0 and no battle state.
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
    public sealed class ClanWarPointBattleStateChange : pb::GeneratedMessageLite<ClanWarPointBattleStateChange> {
			private ClanWarPointBattleStateChange() {
				
			}
			public ClanWarPointBattleStateChange(int _id, ClanWarPointBattleState _battleState) {
				id_ = _id;
				battleState_ = _battleState;
			}
			/// <summary>
			/// Reads tags until the input ends. Each case assigns its field, so a repeated field
			/// keeps its last value and an absent one stays 0 or null.
			/// </summary>
			public ClanWarPointBattleStateChange(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
						// Tag 8 is field 1 as a varint, (1 << 3) | 0. Tag 18 is field 2
						// length-delimited, (2 << 3) | 2.
						case 8: {
							input.ReadInt32(out id_);
							break;
						}
						case 18: {
							battleState_ = input.ReadMessage<ClanWarPointBattleState>(ClanWarPointBattleState.DefaultInstance, extensionRegistry);
							break;
						}
					}
				}
				
				input.CheckLastTagZero();
			}
			
			static ClanWarPointBattleStateChange() {
				defaultInstance = new ClanWarPointBattleStateChange(0, null);
				// Reads ClanWars.Descriptor and throws the comparison away, so that getter runs
				// while this type initializes.
				object.ReferenceEquals(Sh.ServerInteraction.ClanWars.Descriptor, null);
			}
			public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
				return new ClanWarPointBattleStateChange(input, extensionRegistry);
			}

            private static readonly ClanWarPointBattleStateChange defaultInstance;
			public static ClanWarPointBattleStateChange DefaultInstance {
				get {
					return defaultInstance;
				}
			}
			public override ClanWarPointBattleStateChange DefaultInstanceForType {
				get {
					return DefaultInstance;
				}
			}
			
			private readonly int id_;
			public int Id {
				get {
					return id_;
				}
			}
			
			private readonly ClanWarPointBattleState battleState_;
			public ClanWarPointBattleState BattleState {
				get {
					return battleState_;
				}
			}
			
			public override void WriteTo(pb::ICodedOutputStream output) {
				CalcSerializedSize();
				// Id is written even when 0, so the default instance still encodes as two bytes:
				// tag 8, then varint 0.
				output.WriteInt32(1, Id);
				if (battleState_ != null) {
					output.WriteMessage(2, BattleState);
				}
			}
			public override int SerializedSize {
				get {
					return CalcSerializedSize();
				}
			}
			
			private int CalcSerializedSize() {
				int size = 0;
				// For example, Id 300 costs 3 bytes: one tag byte plus a two-byte varint.
				size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
				if (battleState_ != null) {
					size += pb::CodedOutputStream.ComputeMessageSize(2, BattleState);
				}
				return size;
			}
			
			public override int GetHashCode() {
				int hash = 0;
				return hash;
			}
			
			public override bool Equals(object obj) {
				ClanWarPointBattleStateChange other = obj as ClanWarPointBattleStateChange;
				if (other == null)
					return false;
				if (Id != other.Id)
					return false;
				// The states match when both are null, or when this side's Equals accepts the
				// other. Null against non-null is unequal.
				if (!(battleState_ == null && other.battleState_ == null || battleState_ != null && battleState_.Equals(other.battleState_))) {
					return false;
				}
				return true;
			}
			
			public override void PrintTo(global::System.Text.StringBuilder writer) {
				PrintField("id", true, Id, writer);
				PrintField("battleState", true, BattleState, writer);
			}
    }
    
  }
  
}

#endregion
