/*
 * Holds a single quest id in an immutable protocol-buffer lite message, exposed as extension 120
 * of TutorialAction. An instance comes from the value constructor or from the stream constructor,
 * which reads tags until the stream ends or an end-group tag appears. WriteTo and SerializedSize
 * then emit the id as field 1.
 */
using System.Text;
using System.Diagnostics;
using Google.ProtocolBuffers;
using Sh.Settings.Proto;

namespace Sh.Settings {

  [DebuggerNonUserCodeAttribute()]
  public sealed class TutorialClaimQuestReward : GeneratedMessageLite<TutorialClaimQuestReward> {
    private static readonly TutorialClaimQuestReward defaultInstance;

    int questId_;

    private TutorialClaimQuestReward() { }

    #region Constructors
    public TutorialClaimQuestReward(int _questId) {
      questId_ = _questId;
    }
    /// <summary>
    /// Tag 8 is field 1 with the varint wire type ((1 &lt;&lt; 3) | 0), so only that tag fills
    /// questId_; if it repeats, the last value wins, and if it is absent questId_ stays 0.
    /// </summary>
    public TutorialClaimQuestReward(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
     uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A zero tag is never valid on the wire, so parsing stops with an exception.
          case 0: {
               throw InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was read as a group, so parsing ends here and
            // control returns to the enclosing reader.
            if (WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Fields this message does not know are skipped through the base class instead of
            // being rejected.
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
    static TutorialClaimQuestReward() {
      // The default instance holds quest id 0, the same value a stream without field 1 produces.
      defaultInstance = new TutorialClaimQuestReward(0);
      // Touches Proto.Tutorial.Descriptor only to run Tutorial's static initialization.
      object.ReferenceEquals(Proto.Tutorial.Descriptor, null);
    }
    #endregion

    public override IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new TutorialClaimQuestReward(input, extensionRegistry);
    }

    public static TutorialClaimQuestReward DefaultInstance {
      get { return defaultInstance; }
    }

    public override TutorialClaimQuestReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int ExtFieldNumber = 120;
    public static GeneratedExtensionLite<global::Sh.Settings.TutorialAction, TutorialClaimQuestReward> Ext;
    #region Properties

    public int QuestId {
      get { return questId_; }
    }
    #endregion

    public override void WriteTo(ICodedOutputStream output) {
      CalcSerializedSize();
      // The id is written even when it is 0, so field 1 is always present in the output.
      output.WriteInt32(1, QuestId);
    }

    public override int SerializedSize { get {
      return CalcSerializedSize();
    }}

    private int CalcSerializedSize() {
      int size = 0;
      // For example, id 5 costs one tag byte plus one varint byte, giving 2; a negative id is
      // sign-extended to a ten-byte varint, giving 11.
      size += CodedOutputStream.ComputeInt32Size(1, QuestId);
      return size;
    }

    /// <summary>
    /// Every instance returns 0, so instances that are equal always share a hash code.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      TutorialClaimQuestReward other = obj as TutorialClaimQuestReward;
      if (other == null) {
        return false;
      }
      // Equality depends only on the quest id.
      if (questId_ != other.questId_) return false;
      return true;
    }

    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("questId", true, questId_, writer);
    }
  }
}
