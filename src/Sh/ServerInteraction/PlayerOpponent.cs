/*
 * An immutable protocol-buffer lite message pairing an opponent character (with clan info) with a
 * squad, both nested messages. It is built either from the two-reference constructor or by the
 * stream constructor, which reads field 1 into the opponent and field 2 into the squad. WriteTo
 * and CalcSerializedSize emit only the non-null references in that field order, and Equals treats
 * null as absent.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PlayerOpponent : pb::GeneratedMessageLite<PlayerOpponent> {
    /// <summary>
    /// The casts select the two-message constructor, since two untyped nulls would also fit the
    /// stream constructor's two reference parameters and the call would be ambiguous. With both
    /// fields null, the default serializes to zero bytes.
    /// </summary>
    static readonly PlayerOpponent defaultInstance = new PlayerOpponent((global::Sh.ServerInteraction.CharacterWithClanInfo)null, (global::Sh.ServerInteraction.Squad)null);
    
    private readonly global::Sh.ServerInteraction.CharacterWithClanInfo opponent_;
    private readonly global::Sh.ServerInteraction.Squad squad_;
    

    public PlayerOpponent(global::Sh.ServerInteraction.CharacterWithClanInfo _opponent, global::Sh.ServerInteraction.Squad _squad) {
      opponent_ = _opponent;
      squad_ = _squad;
    }
    
    private PlayerOpponent() { }
    
    /// <summary>
    /// Loops over tags, overwriting on repeats and handing unknown tags to ParseUnknownField; an
    /// end-group tag stops early. Tag 10 is field 1 and tag 18 is field 2, both wire type 2
    /// (length-delimited).
    /// </summary>
    public PlayerOpponent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            opponent_ = input.ReadMessage<global::Sh.ServerInteraction.CharacterWithClanInfo>(global::Sh.ServerInteraction.CharacterWithClanInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            squad_ = input.ReadMessage<global::Sh.ServerInteraction.Squad>(global::Sh.ServerInteraction.Squad.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    
    /// <summary>
    /// Touches TravelMap.Descriptor so that TravelMap's static constructor runs first; that
    /// constructor only sets the field to null.
    /// </summary>
    static PlayerOpponent() {
      object.ReferenceEquals(global::Sh.ServerInteraction.TravelMap.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PlayerOpponent(input, extensionRegistry);
    }
    
    public static PlayerOpponent DefaultInstance { 
      get { return defaultInstance; } 
    }
    
    public override PlayerOpponent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.ServerInteraction.CharacterWithClanInfo Opponent {
      get { return opponent_; }
    }
    
    public global::Sh.ServerInteraction.Squad Squad {
      get { return squad_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (opponent_ != null) {
        output.WriteMessage(1, opponent_);
      }
      if (squad_ != null) {
        output.WriteMessage(2, squad_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: a 20-byte opponent message costs 1 tag byte + 1 length byte + 20 = 22 bytes, and a
    /// null squad adds nothing.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (opponent_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, opponent_);
      }
      if (squad_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, squad_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Null on both sides counts as equal; otherwise the nested messages' own Equals decides.
    /// </summary>
    public override bool Equals(object obj) {
      PlayerOpponent other = obj as PlayerOpponent;
      if (other == null) return false;
      if (opponent_ == null) {
        if (other.opponent_ != null) return false;
      } else if (!opponent_.Equals(other.opponent_)) return false;
      if (squad_ == null) {
        if (other.squad_ != null) return false;
      } else if (!squad_.Equals(other.squad_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("opponent", true, opponent_, writer);
      PrintField("squad", true, squad_, writer);
    }
  }
  
  #endregion
  
}
