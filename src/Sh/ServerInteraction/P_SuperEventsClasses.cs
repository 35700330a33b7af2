/*
 * Defines three read-only messages, each with one field, that are carried as extensions of a
 * SuperEvent: a season number, a gemstone id or an item entry. Each message is built either from a
 * value or by its stream constructor, which loops over wire tags and fills the readonly field.
 * WriteTo and SerializedSize both apply the same field and null checks as CalcSerializedSize, so
 * the reported size matches what is written. Each class's static constructor reads
 * SuperEvents.Descriptor, so that class is initialized along with the message. DefaultInstance is
 * the zero-valued prototype.
 */
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneySeasonWinnerEvent : pb::GeneratedMessageLite<TourneySeasonWinnerEvent> {
    private TourneySeasonWinnerEvent() { }
    
    /// <summary>
    /// The default prototype has seasonNumber 0. Field 1 has no presence flag, so even this
    /// instance writes it, which takes 2 bytes: tag 0x08 plus a one-byte zero.
    /// </summary>
    private static readonly TourneySeasonWinnerEvent defaultInstance = new TourneySeasonWinnerEvent(0);
    
    public TourneySeasonWinnerEvent(int _seasonNumber): this() {
      seasonNumber_ = _seasonNumber;
    }

    /// <summary>
    /// This is the extension's field number inside SuperEvent. Ext is a mutable static that this
    /// file never assigns, so it must be set before it is registered or read.
    /// </summary>
    public const int ExtFieldNumber = 11;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.SuperEvent, global::Sh.ServerInteraction.TourneySeasonWinnerEvent> Ext;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneySeasonWinnerEvent(input, extensionRegistry);
    }
    
    /// <summary>
    /// Reads tags until ReadTag reports the end of input. Tag 0 throws, an end-group tag ends this
    /// message early, and tag 8 (field 1, varint) sets seasonNumber_. Every other tag goes to
    /// ParseUnknownField with the registry. A repeated field 1 overwrites the earlier value, so the
    /// last one wins.
    /// </summary>
    public TourneySeasonWinnerEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry): this() {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // Placing default before case 8 does not change matching, because a C# switch picks the
          // exact case label first.
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out seasonNumber_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public static TourneySeasonWinnerEvent DefaultInstance {
      get { return defaultInstance; }
    }

                            
    public override TourneySeasonWinnerEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    /// <summary>
    /// Reading SuperEvents.Descriptor forces that class's static initialization when this class is
    /// initialized. The comparison result itself is discarded.
    /// </summary>
    static TourneySeasonWinnerEvent() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SuperEvents.Descriptor, null);
    }  
    
    private readonly int seasonNumber_;
    public int SeasonNumber {
      get { return seasonNumber_; }
    }
    
    /// <summary>
    /// Field 1 is written unconditionally, so a zero season number still appears on the wire.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, seasonNumber_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: seasonNumber 300 is a 2-byte varint, so the size is 1 tag byte + 2 = 3. A negative
    /// value such as -1 takes the 10-byte varint form, giving 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, seasonNumber_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Equality depends only on the runtime type and seasonNumber_. Nothing captured by
    /// ParseUnknownField is compared.
    /// </summary>
    public override bool Equals(object obj) {
      TourneySeasonWinnerEvent other = obj as TourneySeasonWinnerEvent;
      if (other == null) return false;
      if (seasonNumber_ != other.seasonNumber_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("seasonNumber", true, seasonNumber_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LegendaryGemstoneEvent : pb::GeneratedMessageLite<LegendaryGemstoneEvent> {
    private LegendaryGemstoneEvent() { }
    
    /// <summary>
    /// The default prototype has gemstoneId 0 and serializes to 2 bytes, because field 1 is always
    /// written.
    /// </summary>
    private static readonly LegendaryGemstoneEvent defaultInstance = new LegendaryGemstoneEvent(0);
    
    public LegendaryGemstoneEvent(int _gemstoneId): this() {
      gemstoneId_ = _gemstoneId;
    }

    /// <summary>
    /// The extension number inside SuperEvent is 12. As with the other classes here, Ext must be
    /// assigned outside this file.
    /// </summary>
    public const int ExtFieldNumber = 12;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.SuperEvent, global::Sh.ServerInteraction.LegendaryGemstoneEvent> Ext;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new LegendaryGemstoneEvent(input, extensionRegistry);
    }
    
    /// <summary>
    /// Uses the same tag loop as TourneySeasonWinnerEvent. Tag 8 carries gemstoneId_, and a later
    /// occurrence replaces an earlier one.
    /// </summary>
    public LegendaryGemstoneEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry): this() {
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
            input.ReadInt32(out gemstoneId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public static LegendaryGemstoneEvent DefaultInstance {
      get { return defaultInstance; }
    }

                            
    public override LegendaryGemstoneEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    static LegendaryGemstoneEvent() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SuperEvents.Descriptor, null);
    }  
    
    private readonly int gemstoneId_;
    public int GemstoneId {
      get { return gemstoneId_; }
    }
    
    /// <summary>
    /// Writes gemstoneId_ as field 1 even when it is zero, matching the unconditional term in
    /// CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, gemstoneId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, gemstoneId_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      LegendaryGemstoneEvent other = obj as LegendaryGemstoneEvent;
      if (other == null) return false;
      if (gemstoneId_ != other.gemstoneId_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("gemstoneId", true, gemstoneId_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ConcreteItemReceived : pb::GeneratedMessageLite<ConcreteItemReceived> {
    private ConcreteItemReceived() { }
    
    /// <summary>
    /// The default prototype holds a null item entry. WriteTo and CalcSerializedSize treat null as
    /// absent, so this instance serializes to zero bytes.
    /// </summary>
    private static readonly ConcreteItemReceived defaultInstance = new ConcreteItemReceived(null);
    
    public ConcreteItemReceived(global::Sh.Settings.ItemEntry _itemEntry): this() {
      itemEntry_ = _itemEntry;
    }

    public const int ExtFieldNumber = 13;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.SuperEvent, global::Sh.ServerInteraction.ConcreteItemReceived> Ext;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ConcreteItemReceived(input, extensionRegistry);
    }
    
    public ConcreteItemReceived(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry): this() {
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
          // Tag 10 is field 1 with the length-delimited wire type. ReadMessage builds a new
          // ItemEntry from the ItemEntry prototype, and the assignment replaces any entry read
          // earlier.
          case 10: {
            itemEntry_ = input.ReadMessage<global::Sh.Settings.ItemEntry>(global::Sh.Settings.ItemEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public static ConcreteItemReceived DefaultInstance {
      get { return defaultInstance; }
    }

                            
    public override ConcreteItemReceived DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    static ConcreteItemReceived() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SuperEvents.Descriptor, null);
    }  
    
    private readonly global::Sh.Settings.ItemEntry itemEntry_;
    public global::Sh.Settings.ItemEntry ItemEntry {
      get { return itemEntry_; }
    }
    
    /// <summary>
    /// A null itemEntry_ is skipped entirely rather than written as an empty message.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (itemEntry_ != null) {
        output.WriteMessage(1, itemEntry_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// ComputeMessageSize counts the tag, a varint length prefix and the nested bytes. For example,
    /// a 5-byte ItemEntry gives 1 + 1 + 5 = 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (itemEntry_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, itemEntry_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Two null entries compare equal, exactly one null compares unequal, and otherwise the
    /// comparison defers to ItemEntry.Equals.
    /// </summary>
    public override bool Equals(object obj) {
      ConcreteItemReceived other = obj as ConcreteItemReceived;
      if (other == null) return false;
      if (itemEntry_ == null ? other.itemEntry_ != null : !itemEntry_.Equals(other.itemEntry_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("itemEntry", true, itemEntry_, writer);
    }
  }
}
