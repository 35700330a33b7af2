/*
 * Holds a finished flag and a winner id as an immutable lite protocol-buffer message, where both
 * fields are optional and each is paired with a presence flag. The nullable-argument constructor
 * and the stream constructor used by Create set the flags. WriteTo, CalcSerializedSize, Equals and
 * PrintTo read those flags, so absent fields are skipped.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanWarPointBattleState : pb::GeneratedMessageLite<ClanWarPointBattleState> {
    private static readonly ClanWarPointBattleState defaultInstance;
    private readonly bool hasFinished;
    private readonly bool finished_;
    private readonly bool hasWinner;
    private readonly int winner_;

    /// <summary>
    /// Null leaves a field absent; false or 0 marks it present, so new
    /// ClanWarPointBattleState(false, null) writes field 1 while (null, null) writes nothing.
    /// </summary>
    public ClanWarPointBattleState(bool? _finished, int? _winner) {
      if (_finished != null) {
        finished_ = _finished.Value;
        hasFinished = true;
      }
      if (_winner != null) {
        winner_ = _winner.Value;
        hasWinner = true;
      }
    }

    public ClanWarPointBattleState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Tag 8 is field 1 and tag 16 is field 2, both varints (field number times 8, wire type 0);
      // the loop stops when ReadTag returns false.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early; other unknown tags go to
            // ParseUnknownField.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // The flag takes the read's return value, so HasFinished turns true only when field 1
            // is present in the stream.
            hasFinished = input.ReadBool(out finished_);
            break;
          }
          case 16: {
            hasWinner = input.ReadInt32(out winner_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    static ClanWarPointBattleState() {
      // Passing null for both leaves HasFinished and HasWinner false on the default instance.
      defaultInstance = new ClanWarPointBattleState(null, null);
      global::System.Object temp = global::Sh.ServerInteraction.ClanWars.Descriptor;
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanWarPointBattleState(input, extensionRegistry);
    }

    public static ClanWarPointBattleState DefaultInstance {
      get { return defaultInstance; }
    }

    public override ClanWarPointBattleState DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public bool HasFinished {
      get { return hasFinished; }
    }
    public bool Finished {
      get { return finished_; }
    }

    public bool HasWinner {
      get { return hasWinner; }
    }
    public int Winner {
      get { return winner_; }
    }

    /// <summary>
    /// With neither flag set nothing is written, matching a serialized size of 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (hasFinished) {
        output.WriteBool(1, finished_);
      }
      if (hasWinner) {
        output.WriteInt32(2, winner_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Example: finished true and winner 3 give 2 + 2 = 4 bytes, one tag byte plus one value byte
    /// each; an absent field adds nothing.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasFinished) {
        size += pb::CodedOutputStream.ComputeBoolSize(1, finished_);
      }
      if (hasWinner) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, winner_);
      }

      return size;
    }
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      ClanWarPointBattleState other = obj as ClanWarPointBattleState;
      if (other == null)
        return false;
      // Values are compared only when both sides have the field, so instances that both lack a
      // field are equal on it.
      if (hasFinished != other.hasFinished || (hasFinished && !finished_.Equals(other.finished_))) return false;
      if (hasWinner != other.hasWinner || (hasWinner && !winner_.Equals(other.winner_))) return false;
      return true;
    }


    /// <summary>
    /// Each field is printed only when its presence flag is set.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("finished", hasFinished, finished_, writer);
      PrintField("winner", hasWinner, winner_, writer);
    }
  }

  #endregion

}
