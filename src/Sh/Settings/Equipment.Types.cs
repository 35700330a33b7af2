/*
 * Defines two immutable settings messages that are read from and written to the protocol buffers
 * wire format: one piece of equipment, and a nested rune-application result. Values come in
 * through one of two routes. The public constructor wraps lists the caller passes in, and the
 * stream constructor reads wire tags and stores each field. Either way, the fields are readonly
 * after construction. The constructors put a collection from ReadOnlyCollectionsCache into any
 * list field left null, so the getters, size calculation and writing can read Count without a null
 * check. The optional view and rune ids each carry a presence flag, and that flag decides whether
 * the id is written, counted, compared and printed.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  
  /// <summary>
  /// Equipment settings entry; it is also carried inside ItemEntry through the Ext extension
  /// declared below.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EquipmentEntry : pb::GeneratedMessageLite<EquipmentEntry> {
    private readonly int equipmentId_;
    private readonly int tierId_;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Restriction> restrictions_;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.ParameterEntry> parameters_;
    private readonly bool hasViewId;
    /// <summary>
    /// Meaningful only when hasViewId is true; otherwise it stays 0.
    /// </summary>
    private readonly int viewId_;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.EquipmentGemstoneSlot> gemstones_;
    /// <summary>
    /// Enum list written as field 8, one tag byte per element, and read in either unpacked (tag 64)
    /// or packed (tag 66) form.
    /// </summary>
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Gemstone.Types.GemstoneType> gemstoneSlots_;
    private readonly bool hasRuneId;
    /// <summary>
    /// Meaningful only when hasRuneId is true; runeId_ and hasRuneId together behave like an
    /// optional int.
    /// </summary>
    private readonly int runeId_;
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.EquipmentEntry.Types.ApplyRuneResult> applyRuneResults_;
    
    /// <summary>
    /// Leaves both ids at 0 and both presence flags false, with every list taken from the cache.
    /// </summary>
    private EquipmentEntry() {
      restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      parameters_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ParameterEntry>();
      gemstones_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentGemstoneSlot>();
      gemstoneSlots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Gemstone.Types.GemstoneType>();
      applyRuneResults_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentEntry.Types.ApplyRuneResult>();
    }
    
    /// <summary>
    /// Optional arguments map to absent fields. A null list gets the cached collection. A null id
    /// leaves its flag false, while an explicit 0 (for example _viewId: 0) sets hasViewId, so the
    /// id is written and compared even though its value equals the default.
    /// </summary>
    public EquipmentEntry(int _equipmentId, int _tierId, scg::IList<global::Sh.Settings.Restriction> _restrictions = null, scg::IList<global::Sh.Settings.ParameterEntry> _parameters = null, int? _viewId = null, scg::IList<global::Sh.Settings.EquipmentGemstoneSlot> _gemstones = null, scg::IList<global::Sh.Settings.Gemstone.Types.GemstoneType> _gemstoneSlots = null, int? _runeId = null, scg::IList<global::Sh.Settings.EquipmentEntry.Types.ApplyRuneResult> _applyRuneResults = null) {
      equipmentId_ = _equipmentId;
      tierId_ = _tierId;
      // ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to
      // that list show through this message.
      restrictions_ = _restrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Restriction>(_restrictions);
      parameters_ = _parameters == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ParameterEntry>() : new pbc::ReadOnlyCollection<global::Sh.Settings.ParameterEntry>(_parameters);
      if (_viewId != null) { viewId_ = _viewId.Value; hasViewId = true; }
      gemstones_ = _gemstones == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentGemstoneSlot>() : new pbc::ReadOnlyCollection<global::Sh.Settings.EquipmentGemstoneSlot>(_gemstones);
      gemstoneSlots_ = _gemstoneSlots == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Gemstone.Types.GemstoneType>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Gemstone.Types.GemstoneType>(_gemstoneSlots);
      if (_runeId != null) { runeId_ = _runeId.Value; hasRuneId = true; }
      applyRuneResults_ = _applyRuneResults == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentEntry.Types.ApplyRuneResult>() : new pbc::ReadOnlyCollection<global::Sh.Settings.EquipmentEntry.Types.ApplyRuneResult>(_applyRuneResults);
    }
    
    /// <summary>
    /// Reads fields until ReadTag reports no further tag. Each tag is the field number shifted left
    /// by three, OR'd with the wire type; for example, 26 is field 3 with wire type 2
    /// (length-delimited).
    /// </summary>
    public EquipmentEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
          // A zero tag is never valid on the wire, so it is rejected rather than treated as field
          // 0.
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            // An end-group tag ends this message when it is nested as a group, so parsing returns
            // at that point.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unrecognised tags are handed to ParseUnknownField so the stream stays positioned on
            // the next field.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 as a varint; the same pattern gives 16 for field 2, 48 for field 6
          // and 72 for field 9.
          case 8: {
            input.ReadInt32(out equipmentId_);
            break;
          }
          case 16: {
            input.ReadInt32(out tierId_);
            break;
          }
          // Each call replaces the whole list with the collection ReadMessageArray returns for
          // this tag.
          case 26: {
            restrictions_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            parameters_ = input.ReadMessageArray<global::Sh.Settings.ParameterEntry>(tag, global::Sh.Settings.ParameterEntry.DefaultInstance, extensionRegistry);
            break;
          }
          // ReadInt32 returns whether a value was read, and that result becomes the presence flag.
          case 48: {
            hasViewId = input.ReadInt32(out viewId_);
            break;
          }
          case 58: {
            gemstones_ = input.ReadMessageArray<global::Sh.Settings.EquipmentGemstoneSlot>(tag, global::Sh.Settings.EquipmentGemstoneSlot.DefaultInstance, extensionRegistry);
            break;
          }
          // 64 is field 8 as a varint (one element) and 66 is the same field packed
          // (length-delimited); both route to ReadEnumArray with the actual tag.
          case 64:
          case 66: {
            gemstoneSlots_ = input.ReadEnumArray<global::Sh.Settings.Gemstone.Types.GemstoneType>(tag);
            break;
          }
          case 72: {
            hasRuneId = input.ReadInt32(out runeId_);
            break;
          }
          case 82: {
            applyRuneResults_ = input.ReadMessageArray<global::Sh.Settings.EquipmentEntry.Types.ApplyRuneResult>(tag, global::Sh.Settings.EquipmentEntry.Types.ApplyRuneResult.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Readonly list fields that no tag assigned are still null here; these lines swap in cached
      // collections so that the Count-based getters and CalcSerializedSize cannot dereference
      // null.
      if (restrictions_ == null) { restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>(); }
      if (parameters_ == null) { parameters_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ParameterEntry>(); }
      if (gemstones_ == null) { gemstones_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentGemstoneSlot>(); }
      if (gemstoneSlots_ == null) { gemstoneSlots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Gemstone.Types.GemstoneType>(); }
      if (applyRuneResults_ == null) { applyRuneResults_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentEntry.Types.ApplyRuneResult>(); }
      // Checks that the loop ended at a clean end of input and not on a pending tag.
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Reading Item.Descriptor forces Item's static initialisation before this type is used; the
    /// comparison result itself is discarded.
    /// </summary>
    static EquipmentEntry() {
      object.ReferenceEquals(global::Sh.Settings.Item.Descriptor, null);
    }
    
    /// <summary>
    /// Extension number under which this message is stored on ItemEntry.
    /// </summary>
    public const int ExtFieldNumber = 101;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ItemEntry, global::Sh.Settings.EquipmentEntry> Ext;
    /// <summary>
    /// Shared empty-valued instance: ids 0, no view or rune id, and every list from the cache.
    /// </summary>
    private static readonly EquipmentEntry defaultInstance = new EquipmentEntry(0, 0, null, null, null, null, null, null, null);
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new EquipmentEntry(input, extensionRegistry);
    }
    
    public static EquipmentEntry DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override global::Sh.Settings.EquipmentEntry DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }
    
    public int EquipmentId {
      get {
        return equipmentId_;
      }
    }
    
    public int TierId {
      get {
        return tierId_;
      }
    }
    
    /// <summary>
    /// Only checks Count, because the constructors keep the field non-null.
    /// </summary>
    public bool RestrictionsNullOrEmpty { 
      get {
        return restrictions_.Count == 0;
      }
    }
    
    public pbc::ReadOnlyCollection<global::Sh.Settings.Restriction> RestrictionsList { 
      get {
        return restrictions_;
      }
    }
    
    public bool ParametersNullOrEmpty { 
      get {
        return parameters_.Count == 0;
      }
    }
    
    public pbc::ReadOnlyCollection<global::Sh.Settings.ParameterEntry> ParametersList { 
      get {
        return parameters_;
      }
    }
    
    /// <summary>
    /// Distinguishes an absent view id from one explicitly set to 0; ViewId alone cannot tell the
    /// two apart.
    /// </summary>
    public bool HasViewId {
      get { return hasViewId; }
    }
    
    public int ViewId {
      get {
        return viewId_;
      }
    }
    
    public bool GemstonesNullOrEmpty { 
      get {
        return gemstones_.Count == 0;
      }
    }
    
    public pbc::ReadOnlyCollection<global::Sh.Settings.EquipmentGemstoneSlot> GemstonesList { 
      get {
        return gemstones_;
      }
    }
    
    public bool GemstoneSlotsNullOrEmpty { 
      get {
        return gemstoneSlots_.Count == 0;
      }
    }
    
    public pbc::ReadOnlyCollection<global::Sh.Settings.Gemstone.Types.GemstoneType> GemstoneSlotsList { 
      get {
        return gemstoneSlots_;
      }
    }
    
    public bool HasRuneId {
      get { return hasRuneId; }
    }
    
    public int RuneId {
      get {
        return runeId_;
      }
    }
    
    public bool ApplyRuneResultsNullOrEmpty { 
      get {
        return applyRuneResults_.Count == 0;
      }
    }
    
    public pbc::ReadOnlyCollection<global::Sh.Settings.EquipmentEntry.Types.ApplyRuneResult> ApplyRuneResultsList { 
      get {
        return applyRuneResults_;
      }
    }
    
    /// <summary>
    /// Fields are written in ascending field-number order. Fields 1 and 2 are always emitted, even
    /// when they are 0. Empty lists and absent optional ids are skipped.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, equipmentId_);
      output.WriteInt32(2, tierId_);
      if (restrictions_ != null && restrictions_.Count > 0) {
        output.WriteMessageArray(3, restrictions_);
      }
      if (parameters_ != null && parameters_.Count > 0) {
        output.WriteMessageArray(4, parameters_);
      }
      if (hasViewId) {
        output.WriteInt32(6, viewId_);
      }
      if (gemstones_ != null && gemstones_.Count > 0) {
        output.WriteMessageArray(7, gemstones_);
      }
      // Unlike the other lists, this one has no null guard; it relies on the constructors'
      // non-null invariant.
      if (gemstoneSlots_.Count > 0) {
        // Written unpacked, one tag byte per element, which matches the size computed in
        // CalcSerializedSize.
        output.WriteEnumArray(8, gemstoneSlots_);
      }
      if (hasRuneId) {
        output.WriteInt32(9, runeId_);
      }
      if (applyRuneResults_ != null && applyRuneResults_.Count > 0) {
        output.WriteMessageArray(10, applyRuneResults_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Sums the encoded byte count using the same conditions that WriteTo uses. The size is
    /// recomputed on every call rather than cached.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      // ComputeInt32Size includes the tag byte. For example, equipmentId_ 5 costs 2 bytes; a
      // negative value is sign-extended to a 10-byte varint, giving 11 bytes.
      size += pb::CodedOutputStream.ComputeInt32Size(1, equipmentId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, tierId_);
      if (restrictions_ != null) {
        foreach (var element in restrictions_) {
          // ComputeMessageSize counts the tag, the length prefix and the nested message bytes for
          // each element.
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (parameters_ != null) {
        foreach (var element in parameters_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      if (hasViewId) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, viewId_);
      }
      if (gemstones_ != null) {
        foreach (var element in gemstones_) {
          size += pb::CodedOutputStream.ComputeMessageSize(7, element);
        }
      }
      {
        int dataSize = 0;
        // Worked example: slots with enum values 0, 1 and 2 give dataSize 3 (one varint byte each)
        // plus 3 tag bytes, for 6 bytes in total.
        if (gemstoneSlots_.Count > 0) {
          foreach (global::Sh.Settings.Gemstone.Types.GemstoneType element in gemstoneSlots_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          // One byte per element, because tag 64 for field 8 fits in a single varint byte.
          size += 1 * gemstoneSlots_.Count;
        }
      }
      if (hasRuneId) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, runeId_);
      }
      if (applyRuneResults_ != null) {
        foreach (var element in applyRuneResults_) {
          size += pb::CodedOutputStream.ComputeMessageSize(10, element);
        }
      }
      return size;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Outcome of applying a rune for one group: ability ids to disable and ability entries to
      /// add.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ApplyRuneResult : pb::GeneratedMessageLite<ApplyRuneResult> {
        private readonly int groupId_;
        /// <summary>
        /// Repeated int32 field 2, written unpacked but readable in both forms.
        /// </summary>
        private readonly pbc::ReadOnlyCollection<int> disabledAbilities_;
        private readonly pbc::ReadOnlyCollection<global::Sh.Settings.AbilityEntry> addedAbilities_;
        
        private ApplyRuneResult() {
          disabledAbilities_ = pb::ReadOnlyCollectionsCache.Get<int>();
          addedAbilities_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AbilityEntry>();
        }
        
        /// <summary>
        /// Both lists are wrapped, not copied, when non-null; null lists get the cached collection.
        /// </summary>
        public ApplyRuneResult(int _groupId, scg::IList<int> _disabledAbilities, scg::IList<global::Sh.Settings.AbilityEntry> _addedAbilities) {
          groupId_ = _groupId;
          disabledAbilities_ = _disabledAbilities == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new pbc::ReadOnlyCollection<int>(_disabledAbilities);
          addedAbilities_ = _addedAbilities == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AbilityEntry>() : new pbc::ReadOnlyCollection<global::Sh.Settings.AbilityEntry>(_addedAbilities);
        }
        
        /// <summary>
        /// Same tag loop as EquipmentEntry's stream constructor: tag 8 is groupId as a varint, tag
        /// 26 is the added abilities as messages, and unknown tags go to ParseUnknownField.
        /// </summary>
        public ApplyRuneResult(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
          switch(tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 8: {
                input.ReadInt32(out groupId_);
                break;
              }
              // 16 carries one unpacked int and 18 a packed run; ReadInt32Array receives the tag
              // so it can tell which.
              case 18:
              case 16: {
                disabledAbilities_ = input.ReadInt32Array(tag);
                break;
              }
              case 26: {
                addedAbilities_ = input.ReadMessageArray<global::Sh.Settings.AbilityEntry>(tag, global::Sh.Settings.AbilityEntry.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          // Fills lists that no tag assigned, so the getters and Equals can read Count.
          if (disabledAbilities_ == null) { disabledAbilities_ = pb::ReadOnlyCollectionsCache.Get<int>(); }
          if (addedAbilities_ == null) { addedAbilities_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AbilityEntry>(); }
          input.CheckLastTagZero();
        }
        
        static ApplyRuneResult() {
          object.ReferenceEquals(global::Sh.Settings.Item.Descriptor, null);
        }
        
        /// <summary>
        /// Default instance with groupId 0 and both lists taken from the cache.
        /// </summary>
        private static readonly ApplyRuneResult defaultInstance = new ApplyRuneResult(0, null, null);
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ApplyRuneResult(input, extensionRegistry);
        }
        
        public static ApplyRuneResult DefaultInstance {
          get {
            return defaultInstance;
          }
        }
        
        public override global::Sh.Settings.EquipmentEntry.Types.ApplyRuneResult DefaultInstanceForType {
          get {
            return DefaultInstance;
          }
        }
        
        public int GroupId {
          get {
            return groupId_;
          }
        }
        
        public bool DisabledAbilitiesNullOrEmpty { 
          get {
            return disabledAbilities_.Count == 0;
          }
        }
        
        public pbc::ReadOnlyCollection<int> DisabledAbilitiesList { 
          get {
            return disabledAbilities_;
          }
        }
        
        public bool AddedAbilitiesNullOrEmpty { 
          get {
            return addedAbilities_.Count == 0;
          }
        }
        
        public pbc::ReadOnlyCollection<global::Sh.Settings.AbilityEntry> AddedAbilitiesList { 
          get {
            return addedAbilities_;
          }
        }
        
        /// <summary>
        /// groupId is always written; the lists are skipped when empty.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, groupId_);
          if (disabledAbilities_ != null && disabledAbilities_.Count > 0) {
            output.WriteInt32Array(2, disabledAbilities_);
          }
          if (addedAbilities_ != null && addedAbilities_.Count > 0) {
            output.WriteMessageArray(3, addedAbilities_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Mirrors WriteTo: the unpacked int list costs varint data plus one tag byte per element.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, groupId_);
          {
            int dataSize = 0;
            // Iterates without a null check and relies on the constructors' invariant. For
            // example, the values 5 and 300 take 1 and 2 data bytes, plus 2 tag bytes, for 5
            // bytes.
            foreach (int element in DisabledAbilitiesList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * disabledAbilities_.Count;
          }
          if (addedAbilities_ != null) {
            foreach (var element in addedAbilities_) {
              size += pb::CodedOutputStream.ComputeMessageSize(3, element);
            }
          }
          return size;
        }
        
        /// <summary>
        /// A constant hash stays consistent with the value-based Equals, because any two equal
        /// messages share it.
        /// </summary>
        public override int GetHashCode() {
          return 0;
        }
        /// <summary>
        /// Compares groupId first, then each list element by element.
        /// </summary>
        public override bool Equals(object obj) {
          ApplyRuneResult other = obj as ApplyRuneResult;
          if (other == null) return false;
          if (groupId_ != other.groupId_) return false;
          // The same collection object on both sides counts as equal without a scan; otherwise the
          // counts and then each element must match.
          if (disabledAbilities_ != other.disabledAbilities_) {
            if (disabledAbilities_.Count != other.disabledAbilities_.Count) {
              return false;
            }
            for (int i = 0; i < disabledAbilities_.Count; i++) {
              if (disabledAbilities_[i] != other.disabledAbilities_[i]) {
                return false;
              }
            }
          }
          if (addedAbilities_ != other.addedAbilities_) {
            if (addedAbilities_.Count != other.addedAbilities_.Count) {
              return false;
            }
            for (int i = 0; i < addedAbilities_.Count; i++) {
              if (!addedAbilities_[i].Equals(other.addedAbilities_[i])) {
                return false;
              }
            }
          }
          return true;
        }
        
        /// <summary>
        /// The id passes true so it is printed unconditionally; the lists are passed whole.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder builder) {
          PrintField("groupId", true, groupId_, builder);
          PrintField("disabledAbilities", disabledAbilities_, builder);
          PrintField("addedAbilities", addedAbilities_, builder);
        }
      }
    }
    
    /// <summary>
    /// Constant hash, consistent with Equals for equal messages.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Value equality over every field, in field-number order, stopping at the first difference.
    /// </summary>
    public override bool Equals(object obj) {
      EquipmentEntry other = obj as EquipmentEntry;
      if (other == null) return false;
      if (equipmentId_ != other.equipmentId_) return false;
      if (tierId_ != other.tierId_) return false;
      // When both messages hold the same collection object, the comparison is skipped; otherwise
      // the counts must match before elements are compared with their own Equals.
      if (restrictions_ != other.restrictions_) {
        if (restrictions_.Count != other.restrictions_.Count) return false;
        for (int i = 0; i < restrictions_.Count; i++) {
          if (!restrictions_[i].Equals(other.restrictions_[i])) return false;
        }
      }
      if (parameters_ != other.parameters_) {
        if (parameters_.Count != other.parameters_.Count) return false;
        for (int i = 0; i < parameters_.Count; i++) {
          if (!parameters_[i].Equals(other.parameters_[i])) return false;
        }
      }
      // Optional ids match when both are absent, or when both are present with equal values. For
      // example, two entries without a view id are equal whatever viewId_ holds.
      if (hasViewId != other.hasViewId || (hasViewId && viewId_ != other.viewId_)) return false;
      if (gemstones_ != other.gemstones_) {
        if (gemstones_.Count != other.gemstones_.Count) return false;
        for (int i = 0; i < gemstones_.Count; i++) {
          if (!gemstones_[i].Equals(other.gemstones_[i])) return false;
        }
      }
      // Enum elements compare by value with !=, not through Equals.
      if (gemstoneSlots_ != other.gemstoneSlots_) {
        if (gemstoneSlots_.Count != other.gemstoneSlots_.Count) return false;
        for (int i = 0; i < gemstoneSlots_.Count; i++) {
          if (gemstoneSlots_[i] != other.gemstoneSlots_[i]) return false;
        }
      }
      if (hasRuneId != other.hasRuneId || (hasRuneId && runeId_ != other.runeId_)) return false;
      if (applyRuneResults_ != other.applyRuneResults_) {
        if (applyRuneResults_.Count != other.applyRuneResults_.Count) return false;
        for (int i = 0; i < applyRuneResults_.Count; i++) {
          if (!applyRuneResults_[i].Equals(other.applyRuneResults_[i])) return false;
        }
      }
      return true;
    }
    
    /// <summary>
    /// Optional ids pass their presence flag, and the required ids pass true.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder builder) {
      PrintField("equipmentId", true, equipmentId_, builder);
      PrintField("tierId", true, tierId_, builder);
      PrintField("restrictions", restrictions_, builder);
      PrintField("parameters", parameters_, builder);
      PrintField("viewId", hasViewId, viewId_, builder);
      PrintField("gemstones", gemstones_, builder);
      PrintField("gemstoneSlots", gemstoneSlots_, builder);
      PrintField("runeId", hasRuneId, runeId_, builder);
      PrintField("applyRuneResults", applyRuneResults_, builder);
    }
  }
}
