/*
 * Defines read-only protocol buffer messages for price conversion settings. ProcessTimeCost holds
 * a process kind and two lists: plain ValueCost pairs, and RestrictedValueCost groups that each
 * carry their own ValueCost list plus Restriction entries. ConvertCoefficient holds a resource
 * type, a float coefficient and two optional fields. Each message is built either from explicit
 * values or by parsing a coded input stream tag by tag, and it writes itself back under the same
 * field numbers it reads. Nested lists are parsed through the element type's DefaultInstance, and
 * every field is readonly once construction ends.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scm = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ProcessTimeCost : pb::GeneratedMessageLite<ProcessTimeCost> {
    /// <summary>
    /// Starts both lists as the shared cached empty collection. processType_ keeps its zero value,
    /// DEFAULT_PROCESS.
    /// </summary>
    private ProcessTimeCost() {
      abGroups_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RestrictedValueCost>();
      timeCosts_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueCost>();
    }
    
    /// <summary>
    /// Shared empty message returned by DefaultInstance and DefaultInstanceForType. Because both
    /// lists are passed as null, they become the cached empty collections.
    /// </summary>
    private static readonly ProcessTimeCost defaultInstance = new ProcessTimeCost(ProcessTimeCost.Types.ProcessType.DEFAULT_PROCESS, null, null);
    
    static ProcessTimeCost() {
      // Reads the ConvertPrices descriptor only for the side effect, so that class is initialized
      // whenever this type is. The comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.ConvertPrices.Descriptor, null);
    }
    
    private readonly ProcessTimeCost.Types.ProcessType processType_;
    private readonly scm::ReadOnlyCollection<global::Sh.Settings.RestrictedValueCost> abGroups_;
    private readonly scm::ReadOnlyCollection<global::Sh.Settings.ValueCost> timeCosts_;
    
    /// <summary>
    /// A null list becomes the shared cached empty collection. A non-null list is wrapped by
    /// ReadOnlyCollection, not copied, so later changes the caller makes to that list show through
    /// this message.
    /// </summary>
    public ProcessTimeCost(ProcessTimeCost.Types.ProcessType _processType, scg::IList<global::Sh.Settings.RestrictedValueCost> _abGroups, scg::IList<global::Sh.Settings.ValueCost> _timeCosts) {
      this.processType_ = _processType;
      this.abGroups_ = _abGroups == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RestrictedValueCost>() : new scm::ReadOnlyCollection<global::Sh.Settings.RestrictedValueCost>(_abGroups);
      this.timeCosts_ = _timeCosts == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueCost>() : new scm::ReadOnlyCollection<global::Sh.Settings.ValueCost>(_timeCosts);
    }
    
    /// <summary>
    /// Builds a new message by parsing input, so any instance, such as DefaultInstance, can act as
    /// a factory for this type.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ProcessTimeCost(input, extensionRegistry);
    }
    
    public static ProcessTimeCost DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ProcessTimeCost DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    
    public ProcessTimeCost.Types.ProcessType ProcessType {
      get { return processType_; }
    }
    
    public bool AbGroupsNullOrEmpty {
      get { return abGroups_.Count == 0; }
    }
    public scm::ReadOnlyCollection<global::Sh.Settings.RestrictedValueCost> AbGroupsList {
      get { return abGroups_; }
    }
    
    public bool TimeCostsNullOrEmpty {
      get { return timeCosts_.Count == 0; }
    }
    public scm::ReadOnlyCollection<global::Sh.Settings.ValueCost> TimeCostsList {
      get { return timeCosts_; }
    }
    
    /// <summary>
    /// Reads tags until the stream has no more. Each tag is the field number shifted left three
    /// bits, OR'd with the wire type. For example, 8 is field 1 as a varint (1 &lt;&lt; 3 | 0), 18
    /// is field 2 length-delimited (2 &lt;&lt; 3 | 2), and 26 is field 3 length-delimited.
    /// Unrecognised tags go to ParseUnknownField rather than being rejected.
    /// </summary>
    public ProcessTimeCost(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Zero is never a valid field key, so it is reported as malformed input.
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        // An end-group tag closes the enclosing group, so parsing of this message stops here.
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadEnum(ref processType_);
            break;
          }
          case 18: {
            // The tag is passed so ReadMessageArray can read the repeated entries of field 2, each
            // built through RestrictedValueCost.DefaultInstance.
            abGroups_ = input.ReadMessageArray(tag, global::Sh.Settings.RestrictedValueCost.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            timeCosts_ = input.ReadMessageArray(tag, global::Sh.Settings.ValueCost.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // A list whose tag never appeared is still null at this point. Giving it the cached empty
      // collection lets the Count-based accessors and Equals read it directly.
      if (abGroups_ == null) {
        abGroups_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RestrictedValueCost>();
      }
      if (timeCosts_ == null) {
        timeCosts_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueCost>();
      }
      input.CheckLastTagZero();
    }
    
    
    /// <summary>
    /// processType is written every time, even as DEFAULT_PROCESS, while an empty list writes no
    /// bytes at all. Field numbers 1, 2 and 3 match the tags 8, 18 and 26 that the parser expects.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) processType_, processType_);
      if (abGroups_ != null && abGroups_.Count > 0) {
        output.WriteMessageArray(2, abGroups_);
      }
      if (timeCosts_ != null && timeCosts_.Count > 0) {
        output.WriteMessageArray(3, timeCosts_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Mirrors WriteTo: the enum is always counted, and each list element adds its tag, length
    /// prefix and body through ComputeMessageSize. An empty list adds nothing because its loop
    /// never runs. Example: BUILD_PROCESS (1) with two empty lists gives 1 tag byte plus 1 value
    /// byte, so 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) ProcessType);
      if (abGroups_ != null) {
        foreach (global::Sh.Settings.RestrictedValueCost element in abGroups_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (timeCosts_ != null) {
        foreach (global::Sh.Settings.ValueCost element in timeCosts_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }
    /// <summary>
    /// Constant, so it agrees with Equals for any pair of instances. Hashed lookups therefore rest
    /// wholly on Equals.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares the process type, then each list. Lists that are the same object, such as two
    /// cached empties, skip the element loop. Otherwise the counts must match and elements are
    /// compared pairwise in order, so the same entries in a different order are unequal.
    /// </summary>
    public override bool Equals(object obj) {
      ProcessTimeCost other = obj as ProcessTimeCost;
      if (other == null) {
        return false;
      }
      if (processType_ != other.processType_) {
        return false;
      }
      if (abGroups_ != other.abGroups_) {
        if (abGroups_.Count != other.abGroups_.Count) {
          return false;
        }  
        for (int i = 0; i < abGroups_.Count; i++) {
          if (!abGroups_[i].Equals(other.abGroups_[i])) {
            return false;
          }
        }
      }
      if (timeCosts_ != other.timeCosts_) {
        if (timeCosts_.Count != other.timeCosts_.Count) {
          return false;
        }  
        for (int i = 0; i < timeCosts_.Count; i++) {
          if (!timeCosts_[i].Equals(other.timeCosts_[i])) {
            return false;
          }
        }
      }
      return true;
    }
    
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Members travel as their integer numbers through ReadEnum and WriteEnum, so renumbering a
      /// member changes how stored data decodes. DEFAULT_PROCESS is 0, which is also the value of a
      /// field never set.
      /// </summary>
      public enum ProcessType {
        DEFAULT_PROCESS = 0,
        BUILD_PROCESS = 1,
        UPGRADE_DEFENCE_OBJECT_PROCESS = 2,
        CRAFT_PROCESS = 3,
        SPELL_PRODUCTION_PROCESS = 4,
        SPELL_UPGRADE_PROCESS = 5,
        TRAINING_PROCESS = 6,
        CARAVAN_UPGRADE_PROCESS = 7,
        REMOVE_OBSTACLE_PROCESS = 8,
        CRAFT_PIECE_DIFFUSE_PROCESS = 9,
      }
      
    }
    #endregion
    
    /// <summary>
    /// Uses the schema names of the fields. The scalar passes true as its flag, where
    /// ConvertCoefficient passes its presence flags instead.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("processType", true, (global::System.Object)processType_, writer);
      PrintField("abGroups", abGroups_, writer);
      PrintField("timeCosts", timeCosts_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RestrictedValueCost : pb::GeneratedMessageLite<RestrictedValueCost> {
    /// <summary>
    /// Shared empty message: both null arguments become cached empty collections.
    /// </summary>
    private static readonly RestrictedValueCost defaultInstance = new RestrictedValueCost(null, null);
    
    static RestrictedValueCost() {
      object.ReferenceEquals(global::Sh.Settings.Proto.ConvertPrices.Descriptor, null);
    }
    
    private readonly scm::ReadOnlyCollection<global::Sh.Settings.ValueCost> timeCosts_;
    private readonly scm::ReadOnlyCollection<global::Sh.Settings.Restriction> restrictions_;
    
    /// <summary>
    /// Same rule as ProcessTimeCost: null means the cached empty collection, otherwise the given
    /// list is wrapped without copying.
    /// </summary>
    public RestrictedValueCost(scg::IList<global::Sh.Settings.ValueCost> _timeCosts, scg::IList<global::Sh.Settings.Restriction> _restrictions) {
      this.timeCosts_ = _timeCosts == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueCost>() : new scm::ReadOnlyCollection<global::Sh.Settings.ValueCost>(_timeCosts);
      this.restrictions_ = _restrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new scm::ReadOnlyCollection<global::Sh.Settings.Restriction>(_restrictions);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RestrictedValueCost(input, extensionRegistry);
    }
    
    public static RestrictedValueCost DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RestrictedValueCost DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    
    public bool TimeCostsNullOrEmpty {
      get { return timeCosts_.Count == 0; }
    }
    public scm::ReadOnlyCollection<global::Sh.Settings.ValueCost> TimeCostsList {
      get { return timeCosts_; }
    }
    
    public bool RestrictionsNullOrEmpty {
      get { return restrictions_.Count == 0; }
    }
    public scm::ReadOnlyCollection<global::Sh.Settings.Restriction> RestrictionsList {
      get { return restrictions_; }
    }
    
    /// <summary>
    /// Field 1 arrives as tag 10 (1 &lt;&lt; 3 | 2, length-delimited) and field 2 as tag 18 (2
    /// &lt;&lt; 3 | 2). Any other tag goes to ParseUnknownField.
    /// </summary>
    public RestrictedValueCost(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            timeCosts_ = input.ReadMessageArray(tag, global::Sh.Settings.ValueCost.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            restrictions_ = input.ReadMessageArray(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // A list whose tag never appeared is still null here and gets the cached empty collection.
      if (timeCosts_ == null) {
        timeCosts_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueCost>();
      }
      if (restrictions_ == null) {
        restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      }
      input.CheckLastTagZero();
    }
    
    
    /// <summary>
    /// The message has no scalar field, so an instance with two empty lists writes zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (timeCosts_ != null && timeCosts_.Count > 0) {
        output.WriteMessageArray(1, timeCosts_);
      }
      if (restrictions_ != null && restrictions_.Count > 0) {
        output.WriteMessageArray(2, restrictions_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Sums ComputeMessageSize over every element of both lists. The result is 0 when both lists
    /// are empty.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (timeCosts_ != null) {
        foreach (global::Sh.Settings.ValueCost element in timeCosts_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (restrictions_ != null) {
        foreach (global::Sh.Settings.Restriction element in restrictions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Both lists compare element by element in order. Identical references, such as two cached
    /// empties, skip the loop.
    /// </summary>
    public override bool Equals(object obj) {
      RestrictedValueCost other = obj as RestrictedValueCost;
      if (other == null) {
        return false;
      }
      if (timeCosts_ != other.timeCosts_) {
        if (timeCosts_.Count != other.timeCosts_.Count) {
          return false;
        }  
        for (int i = 0; i < timeCosts_.Count; i++) {
          if (!timeCosts_[i].Equals(other.timeCosts_[i])) {
            return false;
          }
        }
      }
      if (restrictions_ != other.restrictions_) {
        if (restrictions_.Count != other.restrictions_.Count) {
          return false;
        }  
        for (int i = 0; i < restrictions_.Count; i++) {
          if (!restrictions_[i].Equals(other.restrictions_[i])) {
            return false;
          }
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("timeCosts", timeCosts_, writer);
      PrintField("restrictions", restrictions_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ValueCost : pb::GeneratedMessageLite<ValueCost> {
    private ValueCost() {
    }
    
    /// <summary>
    /// Shared instance with value 0 and cost 0.
    /// </summary>
    private static readonly ValueCost defaultInstance = new ValueCost(0, 0);
    
    static ValueCost() {
      object.ReferenceEquals(global::Sh.Settings.Proto.ConvertPrices.Descriptor, null);
    }
    
    private readonly int value_;
    private readonly int cost_;
    
    public ValueCost(int _value, int _cost) {
      this.value_ = _value;
      this.cost_ = _cost;
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ValueCost(input, extensionRegistry);
    }
    
    public static ValueCost DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ValueCost DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    
    public int Value {
      get { return value_; }
    }
    
    public int Cost {
      get { return cost_; }
    }
    
    /// <summary>
    /// Tag 8 is field 1 (value) and tag 16 is field 2 (cost), both varints with wire type 0. A
    /// field whose tag never appears keeps 0.
    /// </summary>
    public ValueCost(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out value_);
            break;
          }
          case 16: {
            input.ReadInt32(out cost_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    
    /// <summary>
    /// Both integers are written even when they are zero, so the output always carries fields 1 and
    /// 2.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, value_);
      output.WriteInt32(2, cost_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Each int32 costs one tag byte plus its varint. Example: value 5 and cost 100 give 2 + 2 = 4
    /// bytes. A negative int32 is encoded as a 10-byte varint, so value -1 alone adds 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, value_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, cost_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Two instances are equal exactly when both integers match.
    /// </summary>
    public override bool Equals(object obj) {
      ValueCost other = obj as ValueCost;
      if (other == null) {
        return false;
      }
      if (value_ != other.value_) {
        return false;
      }
      if (cost_ != other.cost_) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("value", true, (global::System.Object)value_, writer);
      PrintField("cost", true, (global::System.Object)cost_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ConvertCoefficient : pb::GeneratedMessageLite<ConvertCoefficient> {
    private ConvertCoefficient() {
    }
    
    /// <summary>
    /// Shared instance: MANA, coefficient 0, and neither optional field set, so HasFunctionType and
    /// HasThrone are false.
    /// </summary>
    private static readonly ConvertCoefficient defaultInstance = new ConvertCoefficient(ResourceType.MANA, 0F, null, null);
    
    static ConvertCoefficient() {
      object.ReferenceEquals(global::Sh.Settings.Proto.ConvertPrices.Descriptor, null);
    }
    
    /// <summary>
    /// A null nullable leaves its field at the initializer and its presence flag false, while a
    /// value sets both. Example: passing 7 for _throne sets throne_ to 7 and hasThrone to true.
    /// </summary>
    public ConvertCoefficient(ResourceType _type, float _coef, global::System.Nullable<ConvertCoefficient.Types.FunctionType> _functionType, global::System.Nullable<int> _throne) {
      this.type_ = _type;
      this.coef_ = _coef;
      if (_functionType != null) {
        this.functionType_ = _functionType.Value;
        this.hasFunctionType = true;
      }
      if (_throne != null) {
        this.throne_ = _throne.Value;
        this.hasThrone = true;
      }
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ConvertCoefficient(input, extensionRegistry);
    }
    
    public static ConvertCoefficient DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ConvertCoefficient DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    
    /// <summary>
    /// Starting value for the parsing constructor when tag 8 never appears. The value constructor
    /// always overwrites it.
    /// </summary>
    private readonly ResourceType type_ = ResourceType.MANA;
    public ResourceType Type {
      get { return type_; }
    }
    
    private readonly float coef_;
    public float Coef {
      get { return coef_; }
    }
    
    /// <summary>
    /// Records whether a function type was supplied. FunctionType alone cannot tell, because an
    /// absent value still reads as DEFAULT.
    /// </summary>
    private readonly bool hasFunctionType;
    /// <summary>
    /// FunctionType has no member numbered 0, so this initializer gives an unset field the named
    /// value DEFAULT (1) instead of an unnamed 0.
    /// </summary>
    private readonly ConvertCoefficient.Types.FunctionType functionType_ = ConvertCoefficient.Types.FunctionType.DEFAULT;
    public bool HasFunctionType {
      get { return hasFunctionType; }
    }
    public ConvertCoefficient.Types.FunctionType FunctionType {
      get { return functionType_; }
    }
    
    /// <summary>
    /// Separates an absent throne from one explicitly set to 0.
    /// </summary>
    private readonly bool hasThrone;
    private readonly int throne_;
    public bool HasThrone {
      get { return hasThrone; }
    }
    public int Throne {
      get { return throne_; }
    }
    
    /// <summary>
    /// Tag 8 is field 1 as a varint (type). Tag 21 is field 2 with wire type 5, a fixed 32-bit
    /// float (2 &lt;&lt; 3 | 5). Tag 24 is field 3 as a varint (functionType), and tag 32 is field
    /// 4 as a varint (throne).
    /// </summary>
    public ConvertCoefficient(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadEnum(ref type_);
            break;
          }
          case 21: {
            input.ReadFloat(out coef_);
            break;
          }
          case 24: {
            // The presence flag is raised only when ReadEnum reports success. Otherwise
            // functionType_ keeps its prior value.
            if (input.ReadEnum(ref functionType_)) {
              hasFunctionType = true;
            }
            break;
          }
          case 32: {
            // The flag takes whatever ReadInt32 returns, so it is set only for a successful read.
            hasThrone = input.ReadInt32(out throne_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// No member is 0, so the default of this enum type is not a named value. The numbers shown
      /// are what go on the wire.
      /// </summary>
      public enum FunctionType {
        DEFAULT = 1,
        LINEAR = 2,
      }
      
    }
    #endregion
    
    /// <summary>
    /// type and coef are written every time. Fields 3 and 4 are written only when their presence
    /// flags are set, so an unset optional is left out rather than written as DEFAULT or 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) type_, type_);
      output.WriteFloat(2, coef_);
      if (hasFunctionType) {
        output.WriteEnum(3, (int) functionType_, functionType_);
      }
      if (hasThrone) {
        output.WriteInt32(4, throne_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Must agree with WriteTo field for field. The float always adds 5 bytes, a 1-byte tag plus 4
    /// fixed bytes, whatever its value. An unset optional adds nothing.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += pb::CodedOutputStream.ComputeFloatSize(2, coef_);
      if (hasFunctionType) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) FunctionType);
      }
      if (hasThrone) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, throne_);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Optional fields compare equal only when both are absent, or both are present with equal
    /// values, so a present throne of 0 differs from an absent one. coef uses float !=, so NaN
    /// never equals itself and 0 equals -0.
    /// </summary>
    public override bool Equals(object obj) {
      ConvertCoefficient other = obj as ConvertCoefficient;
      if (other == null) {
        return false;
      }
      if (type_ != other.type_) {
        return false;
      }
      if (coef_ != other.coef_) {
        return false;
      }
      if (hasFunctionType != other.hasFunctionType ||
          hasFunctionType && !functionType_.Equals(other.functionType_)) {
        return false;
      }
      if (hasThrone != other.hasThrone ||
          hasThrone && !throne_.Equals(other.throne_)) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// Optional fields pass their presence flag, while type and coef pass true.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, (global::System.Object)type_, writer);
      PrintField("coef", true, (global::System.Object)coef_, writer);
      PrintField("functionType", hasFunctionType, (global::System.Object)functionType_, writer);
      PrintField("throne", hasThrone, (global::System.Object)throne_, writer);
    }
  }
  
}

#endregion
