/*
 * Defines an immutable protocol buffer lite message, TopEntry, holding an embedded player message
 * (field 1), an int32 scores (field 2) and an optional int32 positionDiff (field 3) whose presence
 * is tracked by a flag. An entry is built either from values or by parsing a coded input stream.
 * WriteTo and SerializedSize both go through CalcSerializedSize, so sizing and writing apply the
 * same presence rules. RatingTop holds a null Descriptor and registers no extensions. TopEntry's
 * static constructor reads that Descriptor, which makes RatingTop's static initialization run
 * first.
 */
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class RatingTop {
    internal static readonly object Descriptor;
    static  RatingTop() {
      Descriptor = null;
    }
    public static void RegisterAllExtensions(Google.ProtocolBuffers.ExtensionRegistry registry) {
    }
  }
  #region Messages

  #region message TopEntry

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TopEntry : Google.ProtocolBuffers.GeneratedMessageLite<TopEntry> {

    private static readonly TopEntry defaultInstance;
    static TopEntry() {
      // The default instance has no player, zero scores and no positionDiff, since a null int?
      // leaves hasPositionDiff false.
      defaultInstance = new TopEntry(null, 0, 0);
      object.ReferenceEquals(RatingTop.Descriptor, null);
    }

    private readonly CharacterWithClanInfo player_;
    private readonly int scores_;
    private readonly bool hasPositionDiff;
    private readonly int positionDiff_;

    private TopEntry() { }

    public TopEntry(CharacterWithClanInfo _player, int _scores, int? _positionDiff) {
      this.player_ = _player;
      this.scores_ = _scores;
      // positionDiff is present only when a value is given; new TopEntry(p, 5, null) keeps the
      // flag false and the value 0, so only fields 1 and 2 are written.
      if (_positionDiff.HasValue) {
        this.positionDiff_ = _positionDiff.Value;
        this.hasPositionDiff = true;
      }
    }

    public TopEntry(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) : this() {
      uint tag;
      // Each tag is field number times eight plus wire type: 10 is field 1 length-delimited, 16 is
      // field 2 varint, and 24 is field 3 varint.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends parsing of this message at that point.
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags for fields other than 1, 2 and 3 go to ParseUnknownField instead of causing an
            // error.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            player_ = input.ReadMessage(Sh.ServerInteraction.CharacterWithClanInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            input.ReadInt32(out scores_);
            break;
          }
          case 24: {
            // The presence flag takes ReadInt32's result, so positionDiff counts as set only when
            // that read reports success.
            hasPositionDiff = input.ReadInt32(out positionDiff_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) { return new TopEntry(input, extensionRegistry); }

    public static TopEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override TopEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public CharacterWithClanInfo Player {
      get { return player_; }
    }
    public int Scores {
      get { return scores_; }
    }
    public bool HasPositionDiff {
      get { return hasPositionDiff; }
    }
    public int PositionDiff {
      get { return positionDiff_; }
    }

    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      if (player_ != null) {
        output.WriteMessage(1, player_);
      }
      // scores is written on every call, even when it is 0, unlike the two conditional fields.
      output.WriteInt32(2, scores_);
      if (hasPositionDiff) {
        output.WriteInt32(3, positionDiff_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      if (player_ != null) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, player_);
      }
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, scores_);
      if (hasPositionDiff) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, positionDiff_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      TopEntry other = obj as TopEntry;
      if (other == null) return false;
      // A null player equals only another null player; otherwise comparison goes through
      // CharacterWithClanInfo.Equals.
      if ((this.player_ == null && other.player_ != null) || (this.player_ != null && !this.player_.Equals(other.player_))) return false;
      if (!this.scores_.Equals(other.scores_)) return false;
      // Stored positionDiff values are compared only when both entries have the flag set, so two
      // entries without it match whatever values they hold.
      if (this.hasPositionDiff != other.hasPositionDiff || (this.hasPositionDiff && !this.positionDiff_.Equals(other.positionDiff_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("player", true, player_, writer);
      PrintField("scores", true, scores_, writer);
      // positionDiff is printed only when present, while player and scores are always passed as
      // present.
      PrintField("positionDiff", hasPositionDiff, positionDiff_, writer);
    }
  }

  #endregion

  #endregion

}
