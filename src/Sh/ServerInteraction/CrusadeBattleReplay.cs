/*
 * Immutable protocol-buffer message with three scalar values: an int32 opponent index (field 1),
 * an int64 replay id (field 2) and a bool flag (field 3). Values come either from the public
 * constructor or from parsing a coded stream, which fills the read-only fields in place. WriteTo
 * and CalcSerializedSize then emit and measure all three fields in field-number order, and Equals
 * compares them one by one.
 */
using System.Text;
using System.Diagnostics;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CrusadeBattleReplay : Google.ProtocolBuffers.GeneratedMessageLite<CrusadeBattleReplay> {
    #region Private members

    /// <summary>
    /// Shared message with every field at zero or false; DefaultInstance and DefaultInstanceForType
    /// both return it.
    /// </summary>
    private static readonly CrusadeBattleReplay defaultInstance = new CrusadeBattleReplay(0, 0, false);
    
    //Constructors
    private CrusadeBattleReplay() {}
    
    private readonly int opponentIndex_;
    private readonly long replayId_;
    private readonly bool replaySupported_;

    public CrusadeBattleReplay(int _opponentIndex, long _replayId, bool _replaySupported) {
      opponentIndex_ = _opponentIndex;
      replayId_ = _replayId;
      replaySupported_ = _replaySupported;
      
    }

    public CrusadeBattleReplay(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Reads tags until ReadTag reports the end of input. A field that never appears keeps its
      // zero or false default, and a repeated scalar tag overwrites the earlier value.
      while (input.ReadTag(out tag)) {
      switch (tag) {
          // Tag 0 is not a valid field key, so parsing fails with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it was read as a group. Any other unknown
            // tag is skipped by ParseUnknownField, so unrecognised fields do not stop parsing.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // A tag is field number times 8 plus wire type: 8 is field 1 as a varint, 16 is field 2
          // as a varint and 24 is field 3 as a varint.
          case 8: {
            input.ReadInt32(out opponentIndex_);
            break;
          }
          case 16: {
            input.ReadInt64(out replayId_);
            break;
          }
          case 24: {
            input.ReadBool(out replaySupported_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }


    #endregion
    #region Static initializers
    /// <summary>
    /// Reading Crusade.Descriptor makes that type initialize before this one is used; the result of
    /// the comparison is discarded.
    /// </summary>
    static CrusadeBattleReplay() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Crusade.Descriptor, null);
    }
    #endregion

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CrusadeBattleReplay(input, extensionRegistry);
    }
    #region Properties
    public static CrusadeBattleReplay DefaultInstance {
      get { return defaultInstance; }
    }

    public override CrusadeBattleReplay DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public int OpponentIndex {
      get {
        return opponentIndex_; 
      }
    }

    public long ReplayId {
      get {
        return replayId_; 
      }
    }

    public bool ReplaySupported {
      get {
        return replaySupported_; 
      }
    }


    #endregion

    /// <summary>
    /// Every field is written even when it is zero or false, so the output matches
    /// CalcSerializedSize, which also counts all three.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, opponentIndex_);
      output.WriteInt64(2, replayId_);
      output.WriteBool(3, replaySupported_);
    }
    #region Extensions
    #endregion

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size_ = 0;
      size_ += pb::CodedOutputStream.ComputeInt32Size(1, opponentIndex_);
      size_ += pb::CodedOutputStream.ComputeInt64Size(2, replayId_);
      size_ += pb::CodedOutputStream.ComputeBoolSize(3, replaySupported_);
      return size_;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      CrusadeBattleReplay msg = obj as CrusadeBattleReplay;
      if (msg == null) {
        return false;
      }
      if (opponentIndex_ != msg.opponentIndex_) return false;
      if (replayId_ != msg.replayId_) return false;
      if (replaySupported_ != msg.replaySupported_) return false;
      return true;
    }

    #region MessageLite methods
    
    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("opponentIndex", true, opponentIndex_, writer);
      PrintField("replayId", true, replayId_, writer);
      PrintField("replaySupported", true, replaySupported_, writer);
    }
    #endregion
  }
  #region Extensions
  #endregion

} 
