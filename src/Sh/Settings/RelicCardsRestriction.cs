/*
 * Immutable protocol-buffer message giving a relic id, a card count and a CompareType, attached to
 * Restriction as extension field 144. Values arrive either through the three-value constructor or
 * through Create, which calls the stream constructor to read tags 8, 16 and 24 into readonly
 * fields. The output always carries all three fields, in the same order CalcSerializedSize counts
 * them. Equals compares all three.
 */
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RelicCardsRestriction : global::Google.ProtocolBuffers.GeneratedMessageLite<RelicCardsRestriction> {
    private RelicCardsRestriction() { }
    /// <summary>
    /// The shared default is relic 0, count 0 and MORE_OR_EQUAL.
    /// </summary>
    private static readonly RelicCardsRestriction defaultInstance = new RelicCardsRestriction(0, 0, /* compareType= */ Sh.Settings.CompareType.MORE_OR_EQUAL);
    static RelicCardsRestriction() {
      // Reading Restriction's Descriptor triggers that class's static initialization before this
      // type is used.
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)  {
      return new RelicCardsRestriction(input, extensionRegistry);
    }

    
    /// <summary>
    /// Extension field number on Restriction for the Ext object below.
    /// </summary>
    public const int ExtFieldNumber = 144;
    public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.RelicCardsRestriction> Ext;
    
    
    public static RelicCardsRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RelicCardsRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int relicId_;
    public int RelicId {
      get { return relicId_; }
    }
    
    private readonly int cardsCount_;
    public int CardsCount {
      get { return cardsCount_; }
    }
    
    /// <summary>
    /// Remains MORE_OR_EQUAL when a parsed stream lacks field 3.
    /// </summary>
    private readonly global::Sh.Settings.CompareType compareType_ = global::Sh.Settings.CompareType.MORE_OR_EQUAL;
    public global::Sh.Settings.CompareType CompareType {
      get { return compareType_; }
    }
    
    /// <summary>
    /// Writes all three fields every time, zero values included.
    /// </summary>
    public override void WriteTo(global::Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, relicId_);
      output.WriteInt32(2, cardsCount_);
      output.WriteEnum(3, (int)compareType_, compareType_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// For example, relic 12 and 30 cards take 2 bytes each; the enum field costs its tag byte plus
    /// the varint of its numeric value.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, relicId_);
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, cardsCount_);
      size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(3, (int) CompareType);
      
      return size;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RelicCardsRestriction(int _relicId, int _cardsCount, global::Sh.Settings.CompareType _compareType) {
      relicId_ = _relicId;
      cardsCount_ = _cardsCount;
      compareType_ = _compareType;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RelicCardsRestriction(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      // Known tags are 8 for the relic id, 16 for the card count and 24 for the compare type, each
      // the field number times 8 with varint wire type 0; other tags go to the default branch.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          default: {
            // An end-group tag stops parsing here, leaving unread fields at their initial values.
            if (global::Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 0: {
            // Tag 0 is rejected with an exception.
            throw global::Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          case 8: {
            input.ReadInt32(out relicId_);
            break;
          }
          case 16: {
            input.ReadInt32(out cardsCount_);
            break;
          }
          case 24: {
            input.ReadEnum(ref compareType_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // The same hash for all instances, consistent with Equals.
      return 0;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      RelicCardsRestriction other = obj as RelicCardsRestriction;
      if (other == null) return false;
      
      if (!relicId_.Equals(other.relicId_)) return false;
      if (!cardsCount_.Equals(other.cardsCount_)) return false;
      if (!compareType_.Equals(other.compareType_)) return false;
      
      return true;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // All three fields are printed as present.
      PrintField("relicId", true, relicId_, writer);
      PrintField("cardsCount", true, cardsCount_, writer);
      PrintField("compareType", true, compareType_, writer);
    }
  }
}
