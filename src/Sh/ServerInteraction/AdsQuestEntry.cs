/*
 * Protocol buffer lite message carrying an ads quest's amount per period, start and finish times,
 * and an optional nested quest entry. Instances are built either from values or by parsing a coded
 * stream; they expose read-only properties and serialize back with field numbers 1 to 4.
 * Serialization, size calculation, equality and printing all treat the three integers as always
 * present and the nested entry as present only when non-null.
 */
using Google.ProtocolBuffers;

namespace Sh.ServerInteraction
{
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AdsQuestEntry : GeneratedMessageLite<AdsQuestEntry>
  {
    private static readonly AdsQuestEntry defaultInstance = new AdsQuestEntry();

    private AdsQuestEntry()
    {
    }

    public AdsQuestEntry(int _amountPerPeriod, int _startTime, int _finishTime, QuestEntry _questEntry = null)
    {
      amountPerPeriod_ = _amountPerPeriod;
      startTime_ = _startTime;
      finishTime_ = _finishTime;
      questEntry_ = _questEntry;
    }

    /// <summary>
    /// Reads tags until the stream ends or an end-group tag appears; each tag is the field number
    /// shifted left three bits, joined with the wire type.
    /// </summary>
    public AdsQuestEntry(ICodedInputStream input, ExtensionRegistry extensionRegistry)
    {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A zero tag is never valid in the wire format.
          case 0: {
              throw InvalidProtocolBufferException.InvalidTag();
            }
          default: {
              // Ends parsing when this message was embedded as a group.
              if (WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              // Unrecognized fields are skipped through the base class rather than rejected.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
          // Tag 8 is field 1 with the varint wire type (1 << 3 | 0).
          case 8: {
              input.ReadInt32(out amountPerPeriod_);
              break;
            }
          case 16: {
              input.ReadInt32(out startTime_);
              break;
            }
          case 24: {
              input.ReadInt32(out finishTime_);
              break;
            }
          // Tag 34 is field 4, length-delimited (4 << 3 | 2), holding the nested QuestEntry.
          case 34: {
              questEntry_ = input.ReadMessage<QuestEntry>(QuestEntry.DefaultInstance, extensionRegistry);
              break;
            }
        }
      }

      input.CheckLastTagZero();
    }

    static AdsQuestEntry()
    {
      // Only reads the Quest descriptor so its static setup runs before this type is used; the
      // comparison result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Quest.Descriptor, null);
    }

    public override IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry)
    {
      return new AdsQuestEntry(input, extensionRegistry);
    }

    public static AdsQuestEntry DefaultInstance
    {
      get
      {
        return defaultInstance;
      }
    }

    public override AdsQuestEntry DefaultInstanceForType
    {
      get
      {
        return DefaultInstance;
      }
    }

    #region Field

    private int amountPerPeriod_ = 0;

    public int AmountPerPeriod
    {
      get
      {
        return amountPerPeriod_;
      }
    }

    private int startTime_ = 0;

    public int StartTime
    {
      get
      {
        return startTime_;
      }
    }

    private int finishTime_ = 0;

    public int FinishTime
    {
      get
      {
        return finishTime_;
      }
    }

    private QuestEntry questEntry_ = null;

    public bool HasQuestEntry
    {
      get
      {
        return questEntry_ != null;
      }
    }

    public QuestEntry QuestEntry
    {
      get
      {
        return questEntry_;
      }
    }

    #endregion Field

    public override void WriteTo(ICodedOutputStream output)
    {
      CalcSerializedSize();
      // The integers are written even when zero, so a default-valued field still appears on the
      // wire.
      output.WriteInt32(1, AmountPerPeriod);
      output.WriteInt32(2, StartTime);
      output.WriteInt32(3, FinishTime);
      if (questEntry_ != null) {
        output.WriteMessage(4, questEntry_);
      }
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
      size += CodedOutputStream.ComputeInt32Size(1, AmountPerPeriod);
      size += CodedOutputStream.ComputeInt32Size(2, StartTime);
      size += CodedOutputStream.ComputeInt32Size(3, FinishTime);
      if (questEntry_ != null) {
        size += CodedOutputStream.ComputeMessageSize(4, questEntry_);
      }

      return size;
    }

    public override int GetHashCode()
    {
      return 0;
    }

    public override bool Equals(object obj)
    {
      AdsQuestEntry asAdsQuestEntry = obj as AdsQuestEntry;
      if (asAdsQuestEntry == null) {
        return false;
      }

      if (amountPerPeriod_ != asAdsQuestEntry.amountPerPeriod_) {
        return false;
      }

      if (startTime_ != asAdsQuestEntry.startTime_) {
        return false;
      }

      if (finishTime_ != asAdsQuestEntry.finishTime_) {
        return false;
      }

      // Two null entries count as equal; a non-null entry decides through its own Equals.
      if ((questEntry_ == null && asAdsQuestEntry.questEntry_ != null) || (questEntry_ != null && !questEntry_.Equals(asAdsQuestEntry.questEntry_))) {
        return false;
      }

      return true;
    }

    public override void PrintTo(System.IO.TextWriter writer)
    {
      PrintField("amountPerPeriod", true, amountPerPeriod_, writer);
      PrintField("startTime", true, startTime_, writer);
      PrintField("finishTime", true, finishTime_, writer);
      // The second argument tells PrintField whether the field is present.
      PrintField("questEntry", questEntry_ != null, questEntry_, writer);
    }
  }
}
