/*
 * Defines three immutable restriction messages. Each one registers itself as a message-typed
 * extension of Restriction: field 132 for inactive premium, 133 for resource amount and 134 for
 * completed tourney count. Each can be built from values or parsed from a protocol buffer stream.
 * Parsing fills readonly fields from varint tags and hands unknown tags to ParseUnknownField. Each
 * compare type starts as EQUAL until a value or a parsed tag replaces it. Writing emits the fields
 * in field-number order. In the first message only the premium id is optional and tracked with a
 * flag; every other field is always written.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
  /// <summary>
  /// Restriction built from an optional premium id, an inactive duration and a comparison type. The
  /// presence flag lets a premium id of 0 differ from no premium id.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class InactivePremiumRestriction : pb::GeneratedMessageLite<InactivePremiumRestriction> {
    private static readonly InactivePremiumRestriction defaultInstance = new InactivePremiumRestriction();
    
    #region Extensions
    /// <summary>
    /// Field number under which this message rides inside a Restriction; the extension built in the
    /// static constructor uses it.
    /// </summary>
    public const int ExtFieldNumber = 132;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, InactivePremiumRestriction> Ext;
    #endregion
    #region Constructors and field initializers
    /// <summary>
    /// Set only when a premium id was given or parsed. Equals, WriteTo, the size code and PrintTo
    /// all consult it.
    /// </summary>
    private readonly bool hasPremiumId;
    private readonly int premiumId_;
    private readonly int inactiveDuration_;
    /// <summary>
    /// The initializer runs before every constructor body, so the private and parsing constructors
    /// both start from EQUAL.
    /// </summary>
    private readonly global::Sh.Settings.CompareType compareType_ = global::Sh.Settings.CompareType.EQUAL;

    private InactivePremiumRestriction() {
    }

    /// <summary>
    /// A null premium id leaves the flag false and premiumId_ at 0. The duration and the comparison
    /// type are always stored.
    /// </summary>
    public InactivePremiumRestriction(int _inactiveDuration, global::Sh.Settings.CompareType _compareType, int? _premiumId = null) {
      if (_premiumId != null) {
        premiumId_ = _premiumId.Value;
        hasPremiumId = true;
      }
      inactiveDuration_ = _inactiveDuration;
      compareType_ = _compareType;
    }
    

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public InactivePremiumRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Tags 8, 16 and 24 are fields 1, 2 and 3 as varints. A field missing from the stream
        // keeps its initial value: 0 for the ints, EQUAL for the comparison.
        switch(tag) {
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
            // The result of the read becomes the presence flag, so the id counts as present
            // exactly when this tag was read successfully.
            hasPremiumId = input.ReadInt32(out premiumId_);
            break;
          }
          case 16: {
            input.ReadInt32(out inactiveDuration_);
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
    /// <summary>
    /// In C#, static field initializers run before the static constructor body, so DefaultInstance
    /// is already set when Ext is built. Ext ties Restriction's default instance to this type's
    /// default instance under field 132.
    /// </summary>
    static InactivePremiumRestriction() { 
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
      Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.InactivePremiumRestriction>("Sh.Settings.InactivePremiumRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.InactivePremiumRestriction.DefaultInstance, null, ExtFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new InactivePremiumRestriction(input, extensionRegistry);
    }
    public static InactivePremiumRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override InactivePremiumRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    #endregion
    #region Accessors
    #region Optional/Repeated Accessors
    public bool HasPremiumId {
      get { return hasPremiumId; }
    }
    public int PremiumId {
      get { return premiumId_; }
    }
    public int InactiveDuration {
      get { return inactiveDuration_; }
    }
    public global::Sh.Settings.CompareType CompareType {
      get { return compareType_; }
    }
    #endregion
    #region Message methods
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = this.CalcSerializedSize();
      if (hasPremiumId) {
        output.WriteInt32(1, PremiumId);
      }
      // The duration and the comparison are written even when they hold 0 or EQUAL, so the output
      // always carries fields 2 and 3.
      output.WriteInt32(2, InactiveDuration);
      output.WriteEnum(3, (int) CompareType, CompareType);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Example: no premium id, a duration of 30 and an enum value below 128 give 2 + 2 = 4 bytes. A
    /// negative duration takes a ten-byte varint, so 11 bytes for that field.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasPremiumId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, PremiumId);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(2, InactiveDuration);
      size += pb::CodedOutputStream.ComputeEnumSize(3, (int) CompareType);
      return size;
    }
    #endregion
    #endregion
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      return 0;
    }
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      InactivePremiumRestriction other = obj as InactivePremiumRestriction;
      if (other == null) return false;
      // The flags must agree. The ids are compared only when both sides have one, so two absent
      // ids match whatever value lies in the field.
      if (hasPremiumId != other.hasPremiumId || (hasPremiumId && !premiumId_.Equals(other.premiumId_))) return false;
      if (!inactiveDuration_.Equals(other.inactiveDuration_)) return false;
      if (!compareType_.Equals(other.compareType_)) return false;
      return true;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("premiumId", hasPremiumId, premiumId_, writer);
      PrintField("inactiveDuration", true, inactiveDuration_, writer);
      PrintField("compareType", true, compareType_, writer);
    }
  }
  
  /// <summary>
  /// Restriction on the amount of one resource type, checked with a comparison type. All three
  /// fields are plain values that are always written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ResourceAmountRestriction : pb::GeneratedMessageLite<ResourceAmountRestriction> {
    private static readonly ResourceAmountRestriction defaultInstance = new ResourceAmountRestriction();
    
    #region Extensions
    /// <summary>
    /// Extension field 133 of Restriction, used by Ext below.
    /// </summary>
    public const int ExtFieldNumber = 133;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, ResourceAmountRestriction> Ext;
    #endregion
    #region Constructors and field initializers
    private readonly int amount_;
    /// <summary>
    /// The resource type starts as MANA and the comparison as EQUAL; a parse that lacks tag 8 or 24
    /// keeps these.
    /// </summary>
    private readonly global::Sh.Settings.ResourceType resourceType_ = global::Sh.Settings.ResourceType.MANA;
    private readonly global::Sh.Settings.CompareType compareType_ = global::Sh.Settings.CompareType.EQUAL;

    private ResourceAmountRestriction() {
    }

    public ResourceAmountRestriction(global::Sh.Settings.ResourceType _resourceType, int _amount, global::Sh.Settings.CompareType _compareType) {
      resourceType_ = _resourceType;
      amount_ = _amount;
      compareType_ = _compareType;
    }
    

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResourceAmountRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
          // Tag 8 is field 1, the resource enum; 16 is field 2, the amount; 24 is field 3, the
          // comparison. All are varints.
          case 8: {
            input.ReadEnum(ref resourceType_);
            break;
          }
          case 16: {
            input.ReadInt32(out amount_);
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
    /// <summary>
    /// The Restriction descriptor is touched first. Ext is then built from the already-initialized
    /// default instance under field 133.
    /// </summary>
    static ResourceAmountRestriction() { 
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
      Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.ResourceAmountRestriction>("Sh.Settings.ResourceAmountRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.ResourceAmountRestriction.DefaultInstance, null, ExtFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ResourceAmountRestriction(input, extensionRegistry);
    }
    public static ResourceAmountRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override ResourceAmountRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    #endregion
    #region Accessors
    #region Optional/Repeated Accessors
    public global::Sh.Settings.ResourceType ResourceType {
      get { return resourceType_; }
    }
    public int Amount {
      get { return amount_; }
    }
    public global::Sh.Settings.CompareType CompareType {
      get { return compareType_; }
    }
    #endregion
    #region Message methods
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = this.CalcSerializedSize();
      output.WriteEnum(1, (int) ResourceType, ResourceType);
      output.WriteInt32(2, Amount);
      output.WriteEnum(3, (int) CompareType, CompareType);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Every field counts, even at its default. Example: enum values below 128 and an amount of 500
    /// give 2 + 3 + 2 = 7 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) ResourceType);
      size += pb::CodedOutputStream.ComputeInt32Size(2, Amount);
      size += pb::CodedOutputStream.ComputeEnumSize(3, (int) CompareType);
      return size;
    }
    #endregion
    #endregion
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      return 0;
    }
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      ResourceAmountRestriction other = obj as ResourceAmountRestriction;
      if (other == null) return false;
      // Two instances are equal only when the resource type, the amount and the comparison all
      // match.
      if (!resourceType_.Equals(other.resourceType_)) return false;
      if (!amount_.Equals(other.amount_)) return false;
      if (!compareType_.Equals(other.compareType_)) return false;
      return true;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("resourceType", true, resourceType_, writer);
      PrintField("amount", true, amount_, writer);
      PrintField("compareType", true, compareType_, writer);
    }
  }

  /// <summary>
  /// Restriction on a count of completed tourneys, checked with a comparison type. Both fields are
  /// always written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CompletedTourneyCountRestriction : pb::GeneratedMessageLite<CompletedTourneyCountRestriction> {
    private static readonly CompletedTourneyCountRestriction defaultInstance = new CompletedTourneyCountRestriction();
    
    #region Extensions
    /// <summary>
    /// Extension field 134 of Restriction, used by Ext below.
    /// </summary>
    public const int ExtFieldNumber = 134;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, CompletedTourneyCountRestriction> Ext;
    #endregion
    #region Constructors and field initializers
    private readonly int count_;
    private readonly global::Sh.Settings.CompareType compareType_ = global::Sh.Settings.CompareType.EQUAL;

    private CompletedTourneyCountRestriction() {
    }

    public CompletedTourneyCountRestriction(int _count, global::Sh.Settings.CompareType _compareType) {
      count_ = _count;
      compareType_ = _compareType;
    }
    

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public CompletedTourneyCountRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
          // Tag 8 is field 1, the count; tag 16 is field 2, the comparison. A missing comparison
          // keeps EQUAL.
          case 8: {
            input.ReadInt32(out count_);
            break;
          }
          case 16: {
            input.ReadEnum(ref compareType_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// The descriptor is read first. Ext then registers this type under field 134 with the default
    /// instance already in place.
    /// </summary>
    static CompletedTourneyCountRestriction() { 
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
      Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.CompletedTourneyCountRestriction>("Sh.Settings.CompletedTourneyCountRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.CompletedTourneyCountRestriction.DefaultInstance, null, ExtFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CompletedTourneyCountRestriction(input, extensionRegistry);
    }
    public static CompletedTourneyCountRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override CompletedTourneyCountRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    #endregion
    #region Accessors
    #region Optional/Repeated Accessors
    public int Count {
      get { return count_; }
    }
    public global::Sh.Settings.CompareType CompareType {
      get { return compareType_; }
    }
    #endregion
    #region Message methods
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = this.CalcSerializedSize();
      output.WriteInt32(1, Count);
      output.WriteEnum(2, (int) CompareType, CompareType);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Example: a count of 3 and an enum value below 128 give 2 + 2 = 4 bytes. A count of 0 still
    /// takes 2 bytes, since it is always written.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, Count);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) CompareType);
      return size;
    }
    #endregion
    #endregion
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      return 0;
    }
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      CompletedTourneyCountRestriction other = obj as CompletedTourneyCountRestriction;
      if (other == null) return false;
      // The count and the comparison must both match for equality.
      if (!count_.Equals(other.count_)) return false;
      if (!compareType_.Equals(other.compareType_)) return false;
      return true;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("count", true, count_, writer);
      PrintField("compareType", true, compareType_, writer);
    }
  }
}
