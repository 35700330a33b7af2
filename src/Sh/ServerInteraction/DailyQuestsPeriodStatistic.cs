/*
 * Protocol buffer lite message pairing a quest id with a started count. It is built from values or
 * parsed from a coded stream, exposes both as read-only properties, and always writes both as
 * fields 1 and 2.
 */
using Google.ProtocolBuffers;

namespace Sh.ServerInteraction
{
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DailyQuestsPeriodStatistic : GeneratedMessageLite<DailyQuestsPeriodStatistic>
  {
    private static readonly DailyQuestsPeriodStatistic defaultInstance = new DailyQuestsPeriodStatistic();

    private DailyQuestsPeriodStatistic()
    {
    }

    public DailyQuestsPeriodStatistic(int _questId, int _startedCount)
    {
      questId_ = _questId;
      startedCount_ = _startedCount;
    }

    /// <summary>
    /// Loops over tags until input ends; an end-group tag stops early, and unknown fields are
    /// skipped rather than failing the parse.
    /// </summary>
    public DailyQuestsPeriodStatistic(ICodedInputStream input, ExtensionRegistry extensionRegistry)
    {
     uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Zero is never a legal tag, so the stream is treated as corrupt.
          case 0: {
              throw InvalidProtocolBufferException.InvalidTag();
            }
          default: {
              if (WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
          // Tag 8 is field 1 with the varint wire type; tag 16 below is field 2.
          case 8: {
              input.ReadInt32(out questId_);
              break;
            }
          case 16: {
              input.ReadInt32(out startedCount_);
              break;
            }
        }
      }

      // Verifies that the last tag read was zero, meaning parsing stopped at a clean end of input.
      input.CheckLastTagZero();
    }

    static DailyQuestsPeriodStatistic()
    {
      // Touches the Quest descriptor so its static initialization has run; the result is
      // discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Quest.Descriptor, null);
    }

    public override IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry)
    {
      return new DailyQuestsPeriodStatistic(input, extensionRegistry);
    }

    public static DailyQuestsPeriodStatistic DefaultInstance
    {
      get
      {
        return defaultInstance;
      }
    }

    public override DailyQuestsPeriodStatistic DefaultInstanceForType
    {
      get
      {
        return DefaultInstance;
      }
    }

    #region Field

    private int questId_ = 0;

    public int QuestId
    {
      get
      {
        return questId_;
      }
    }

    private int startedCount_ = 0;

    public int StartedCount
    {
      get
      {
        return startedCount_;
      }
    }

    #endregion Field

    public override void WriteTo(ICodedOutputStream output)
    {
      CalcSerializedSize();
      // Both fields are written unconditionally, even when zero.
      output.WriteInt32(1, QuestId);
      output.WriteInt32(2, StartedCount);
    }

    public override int SerializedSize
    {
      get
      {
        return CalcSerializedSize();
      }
    }

    int CalcSerializedSize()
    {
      int size = 0;
      // Each term counts the tag and the varint-encoded value, so the total equals the bytes
      // WriteTo emits.
      size += CodedOutputStream.ComputeInt32Size(1, QuestId);
      size += CodedOutputStream.ComputeInt32Size(2, StartedCount);
      return size;
    }

    public override int GetHashCode()
    {
      return 0;
    }

    public override bool Equals(object obj)
    {
      DailyQuestsPeriodStatistic asDailyQuestsPeriodStatistic = obj as DailyQuestsPeriodStatistic;
      if (asDailyQuestsPeriodStatistic == null) {
        return false;
      }

      // Equality compares both fields by value; the constant GetHashCode above stays consistent
      // with it.
      if (questId_ != asDailyQuestsPeriodStatistic.questId_) {
        return false;
      }

      if (startedCount_ != asDailyQuestsPeriodStatistic.startedCount_) {
        return false;
      }

      return true;
    }

    public override void PrintTo(System.IO.TextWriter writer)
    {
      PrintField("questId", true, questId_, writer);
      PrintField("startedCount", true, startedCount_, writer);
    }
  }
}
