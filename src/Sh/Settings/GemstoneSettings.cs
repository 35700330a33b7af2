/*
 * Defines read-only protocol-buffer messages for gemstone settings. GemstoneSettings holds five
 * repeated message lists. Two nested messages pair a ResourceType with an integer experience
 * amount or a float chance. CraftPieceDiffuseSettings carries an integer id plus optional
 * Resources and ConvertCoefficient sub-messages. Every type is built either from explicit values
 * or by a constructor that reads tagged fields from an ICodedInputStream. WriteTo writes the same
 * fields back in ascending field-number order, CalcSerializedSize sums their encoded byte counts,
 * and Equals and PrintTo walk the fields in that same order.
 */
namespace Sh.Settings {
  #region Designer generated code

  using pb = global::Google.ProtocolBuffers;
  using scg = global::System.Collections.Generic;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GemstoneSettings : pb::GeneratedMessageLite<GemstoneSettings> {
    /// <summary>
    /// Shared instance built with all five lists null, so every field comes from
    /// ReadOnlyCollectionsCache; parsing uses the element types' own DefaultInstance values as
    /// prototypes in the same way.
    /// </summary>
    private static readonly GemstoneSettings defaultInstance = new GemstoneSettings(null, null, null, null, null);
    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Gemstone> gemstones_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.GemstoneSettings.Types.ResourceGemstoneExperience> resourceExperiences_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.GemstoneSettings.Types.ResourceGemScrollChance> scrolls_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.CraftPieceDiffuseSettings> craftPieceDiffuseSettings_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ValueCost> pieceCountTimes_;
    
    /// <summary>
    /// Builds a message from caller lists; any list may be null and is then swapped for the cached
    /// collection, so later Count reads do not hit null.
    /// </summary>
    public GemstoneSettings(
      scg::IList<global::Sh.Settings.Gemstone> _gemstones,
      scg::IList<global::Sh.Settings.GemstoneSettings.Types.ResourceGemstoneExperience> _resourceExperiences,
      scg::IList<global::Sh.Settings.GemstoneSettings.Types.ResourceGemScrollChance> _scrolls,
      scg::IList<global::Sh.Settings.CraftPieceDiffuseSettings> _craftPieceDiffuseSettings,
      scg::IList<global::Sh.Settings.ValueCost> _pieceCountTimes
    ) {
      // ReadOnlyCollection wraps the given list rather than copying it, so later changes the
      // caller makes to that list show through this message's getters.
      gemstones_ = _gemstones == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Gemstone>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Gemstone>(_gemstones);
      resourceExperiences_ = _resourceExperiences == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.GemstoneSettings.Types.ResourceGemstoneExperience>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.GemstoneSettings.Types.ResourceGemstoneExperience>(_resourceExperiences);
      scrolls_ = _scrolls == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.GemstoneSettings.Types.ResourceGemScrollChance>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.GemstoneSettings.Types.ResourceGemScrollChance>(_scrolls);
      craftPieceDiffuseSettings_ = _craftPieceDiffuseSettings == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CraftPieceDiffuseSettings>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.CraftPieceDiffuseSettings>(_craftPieceDiffuseSettings);
      pieceCountTimes_ = _pieceCountTimes == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueCost>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ValueCost>(_pieceCountTimes);
      
    }
    /// <summary>
    /// Parses one message from the stream by looping over tags; fields that never appear stay null
    /// during the loop and are filled in after it.
    /// </summary>
    public GemstoneSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each wire tag is (field number << 3) | wire type, so the case labels below encode both
      // which field arrived and how it is framed.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // A zero tag is not a valid protobuf field key, so parsing stops with an exception
            // instead of looping on it.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it was read as a group; the method returns
            // at once after the stream's last-tag check.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any tag not matched below, such as a field number this code does not know, is handed
            // to ParseUnknownField so reading can continue past it.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1 with wire type 2 (length-delimited); the whole field is replaced by
          // the collection ReadMessageArray returns for that tag.
          case 10: {
            gemstones_ = input.ReadMessageArray(tag, global::Sh.Settings.Gemstone.DefaultInstance, extensionRegistry);
            break;
          }
          // Tags 18, 26, 34 and 42 follow the same pattern for fields 2, 3, 4 and 5, each with
          // wire type 2.
          case 18: {
            resourceExperiences_ = input.ReadMessageArray(tag, global::Sh.Settings.GemstoneSettings.Types.ResourceGemstoneExperience.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            scrolls_ = input.ReadMessageArray(tag, global::Sh.Settings.GemstoneSettings.Types.ResourceGemScrollChance.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            craftPieceDiffuseSettings_ = input.ReadMessageArray(tag, global::Sh.Settings.CraftPieceDiffuseSettings.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            pieceCountTimes_ = input.ReadMessageArray(tag, global::Sh.Settings.ValueCost.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Fields whose tag never appeared are still null here; giving them the cached collection
      // lets the *NullOrEmpty properties and Equals read Count without a null check.
      if (gemstones_ == null) {
        gemstones_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Gemstone>();
      }
      if (resourceExperiences_ == null) {
        resourceExperiences_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.GemstoneSettings.Types.ResourceGemstoneExperience>();
      }
      if (scrolls_ == null) {
        scrolls_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.GemstoneSettings.Types.ResourceGemScrollChance>();
      }
      if (craftPieceDiffuseSettings_ == null) {
        craftPieceDiffuseSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CraftPieceDiffuseSettings>();
      }
      if (pieceCountTimes_ == null) {
        pieceCountTimes_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueCost>();
      }
      // Runs the stream's end-of-message check after the normal end of input, as the end-group
      // path does before returning.
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Reading Proto.Gemstone.Descriptor, with the comparison result discarded, makes the runtime
    /// run that class's static initialization before this type is first used; the nested and
    /// sibling types repeat this.
    /// </summary>
    static GemstoneSettings() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Gemstone.Descriptor, null);
    }
    /// <summary>
    /// Parser entry used by the library: a prototype such as DefaultInstance builds a fresh
    /// instance from the stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GemstoneSettings(input, extensionRegistry);
    }
    public static GemstoneSettings DefaultInstance {
      get {return defaultInstance;}
    }
    
    public override GemstoneSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// True when the list has no elements; this relies on the constructors having left a collection
    /// object in the field, as Count is read directly.
    /// </summary>
    public bool GemstonesNullOrEmpty { 
     get { return gemstones_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Gemstone> GemstonesList { 
     get { return gemstones_; }
    }
    
    public bool ResourceExperiencesNullOrEmpty { 
     get { return resourceExperiences_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.GemstoneSettings.Types.ResourceGemstoneExperience> ResourceExperiencesList { 
     get { return resourceExperiences_; }
    }
    
    public bool ScrollsNullOrEmpty { 
     get { return scrolls_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.GemstoneSettings.Types.ResourceGemScrollChance> ScrollsList { 
     get { return scrolls_; }
    }
    
    public bool CraftPieceDiffuseSettingsNullOrEmpty { 
     get { return craftPieceDiffuseSettings_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.CraftPieceDiffuseSettings> CraftPieceDiffuseSettingsList { 
     get { return craftPieceDiffuseSettings_; }
    }
    
    public bool PieceCountTimesNullOrEmpty { 
     get { return pieceCountTimes_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ValueCost> PieceCountTimesList { 
     get { return pieceCountTimes_; }
    }
    
    /// <summary>
    /// Writes only non-empty lists, in field order 1 to 5, so an all-empty message produces no
    /// bytes, which matches the zero size CalcSerializedSize gives it.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // WriteMessageArray writes each element under the given field number; the numbers 1 to 5
      // here must agree with tags 10 to 42 in the parsing constructor.
      if (gemstones_ != null && gemstones_.Count > 0) {
        output.WriteMessageArray(1, gemstones_);
      }
      if (resourceExperiences_ != null && resourceExperiences_.Count > 0) {
        output.WriteMessageArray(2, resourceExperiences_);
      }
      if (scrolls_ != null && scrolls_.Count > 0) {
        output.WriteMessageArray(3, scrolls_);
      }
      if (craftPieceDiffuseSettings_ != null && craftPieceDiffuseSettings_.Count > 0) {
        output.WriteMessageArray(4, craftPieceDiffuseSettings_);
      }
      if (pieceCountTimes_ != null && pieceCountTimes_.Count > 0) {
        output.WriteMessageArray(5, pieceCountTimes_);
      }
    }
    /// <summary>
    /// Recomputed on every read by walking all elements; there is no cached size in this class.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Adds, for each element of each list, the full encoded size of that element including its tag
    /// and length prefix.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (gemstones_ != null) {
        foreach (global::Sh.Settings.Gemstone element in gemstones_) {
          // ComputeMessageSize counts the tag byte, the varint length and the body: a 3-byte
          // Gemstone in field 1 adds 1 + 1 + 3 = 5 bytes.
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (resourceExperiences_ != null) {
        foreach (global::Sh.Settings.GemstoneSettings.Types.ResourceGemstoneExperience element in resourceExperiences_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (scrolls_ != null) {
        foreach (global::Sh.Settings.GemstoneSettings.Types.ResourceGemScrollChance element in scrolls_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (craftPieceDiffuseSettings_ != null) {
        foreach (global::Sh.Settings.CraftPieceDiffuseSettings element in craftPieceDiffuseSettings_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      if (pieceCountTimes_ != null) {
        foreach (global::Sh.Settings.ValueCost element in pieceCountTimes_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      return size;
    }



    /// <summary>
    /// Every instance returns the same hash, which never contradicts Equals; hash-based collections
    /// holding several of these messages then have to decide every lookup through Equals.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Equal only when the other object is a GemstoneSettings whose five lists match pairwise in
    /// count and element order.
    /// </summary>
    public override bool Equals(object obj) {
      GemstoneSettings other = obj as GemstoneSettings;
      if (other == null) return false;
      // The same collection object on both sides, for example the shared cached one, counts as
      // equal without looking at elements.
      if (gemstones_ != other.gemstones_) {
        if(gemstones_.Count != other.gemstones_.Count) {
          return false;
        }
        // Elements are compared by position, so lists [a, b] and [b, a] are unequal even though
        // they hold the same items.
        for (int ix = 0; ix < gemstones_.Count; ix++) if (!gemstones_[ix].Equals(other.gemstones_[ix])) return false;
      }
      if (resourceExperiences_ != other.resourceExperiences_) {
        if(resourceExperiences_.Count != other.resourceExperiences_.Count) {
          return false;
        }
        for (int ix = 0; ix < resourceExperiences_.Count; ix++) if (!resourceExperiences_[ix].Equals(other.resourceExperiences_[ix])) return false;
      }
      if (scrolls_ != other.scrolls_) {
        if(scrolls_.Count != other.scrolls_.Count) {
          return false;
        }
        for (int ix = 0; ix < scrolls_.Count; ix++) if (!scrolls_[ix].Equals(other.scrolls_[ix])) return false;
      }
      if (craftPieceDiffuseSettings_ != other.craftPieceDiffuseSettings_) {
        if(craftPieceDiffuseSettings_.Count != other.craftPieceDiffuseSettings_.Count) {
          return false;
        }
        for (int ix = 0; ix < craftPieceDiffuseSettings_.Count; ix++) if (!craftPieceDiffuseSettings_[ix].Equals(other.craftPieceDiffuseSettings_[ix])) return false;
      }
      if (pieceCountTimes_ != other.pieceCountTimes_) {
        if(pieceCountTimes_.Count != other.pieceCountTimes_.Count) {
          return false;
        }
        for (int ix = 0; ix < pieceCountTimes_.Count; ix++) if (!pieceCountTimes_[ix].Equals(other.pieceCountTimes_[ix])) return false;
      }
      return true;
    }
    
    /// <summary>
    /// Appends each list under its field name through the inherited PrintField, in field-number
    /// order.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("gemstones", gemstones_, writer);
      PrintField("resourceExperiences", resourceExperiences_, writer);
      PrintField("scrolls", scrolls_, writer);
      PrintField("craftPieceDiffuseSettings", craftPieceDiffuseSettings_, writer);
      PrintField("pieceCountTimes", pieceCountTimes_, writer);
    }
    #region Nested types
    /// <summary>
    /// Container for the two small messages that GemstoneSettings lists in its fields 2 and 3.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Pairs a ResourceType with an integer experience amount; both fields are value types, so
      /// neither can be null after construction.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ResourceGemstoneExperience : pb::GeneratedMessageLite<ResourceGemstoneExperience> {
        /// <summary>
        /// Default is MANA with 0 experience; the field initializer on resourceType_ gives the same
        /// MANA value when the private constructor runs.
        /// </summary>
        private static readonly ResourceGemstoneExperience defaultInstance = new ResourceGemstoneExperience(global::Sh.Settings.ResourceType.MANA, 0);
        private readonly global::Sh.Settings.ResourceType resourceType_ = global::Sh.Settings.ResourceType.MANA;
        private readonly int experience_;
        private ResourceGemstoneExperience() { }
        public ResourceGemstoneExperience(
          global::Sh.Settings.ResourceType _resourceType,
          int _experience
        ) {
          resourceType_ = _resourceType;
          experience_ = _experience;
          
        }
        /// <summary>
        /// Parses resourceType_ from tag 8 (field 1, varint) and experience_ from tag 16 (field 2,
        /// varint); a repeated tag overwrites the earlier value.
        /// </summary>
        public ResourceGemstoneExperience(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 8: {
                // ReadEnum takes the field by ref, so when no value is stored the MANA initializer
                // value stays in place.
                input.ReadEnum<global::Sh.Settings.ResourceType>(ref resourceType_);
                break;
              }
              case 16: {
                input.ReadInt32(out experience_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        static ResourceGemstoneExperience() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Gemstone.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ResourceGemstoneExperience(input, extensionRegistry);
        }
        public static ResourceGemstoneExperience DefaultInstance {
          get {return defaultInstance;}
        }
        
        public override ResourceGemstoneExperience DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public global::Sh.Settings.ResourceType ResourceType {
          get { return resourceType_; }
        }
        public int Experience {
          get { return experience_; }
        }
        
        /// <summary>
        /// Always writes both fields, even at their default values, so the default instance still
        /// encodes to a nonzero number of bytes.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteEnum(1, (int) resourceType_, resourceType_);
          output.WriteInt32(2, experience_);
        }
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Both fields are always counted, mirroring WriteTo; the enum size is taken from the
        /// ResourceType property, which returns the same field WriteTo writes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          {
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) ResourceType);
          }
          {
            // Int32 is a varint: 300 needs 2 bytes, giving 1 + 2 = 3 with the tag, while any
            // negative value is sign-extended to 10 bytes, giving 11.
            size += pb::CodedOutputStream.ComputeInt32Size(2, experience_);
          }
          return size;
        }



        public override int GetHashCode() {
          return 0;
        }
        /// <summary>
        /// Equal only when both the resource type and the experience amount match exactly.
        /// </summary>
        public override bool Equals(object obj) {
          ResourceGemstoneExperience other = obj as ResourceGemstoneExperience;
          if (other == null) return false;
          if (resourceType_ != other.resourceType_) return false;
          if (experience_ != other.experience_) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("resourceType", true, resourceType_, writer);
          PrintField("experience", true, experience_, writer);
        }
      }
      
      /// <summary>
      /// Pairs a ResourceType with a float chance stored as a fixed 32-bit value.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ResourceGemScrollChance : pb::GeneratedMessageLite<ResourceGemScrollChance> {
        /// <summary>
        /// Default is MANA with a chance of 0.
        /// </summary>
        private static readonly ResourceGemScrollChance defaultInstance = new ResourceGemScrollChance(global::Sh.Settings.ResourceType.MANA, 0F);
        private readonly global::Sh.Settings.ResourceType resourceType_ = global::Sh.Settings.ResourceType.MANA;
        private readonly float chance_;
        private ResourceGemScrollChance() { }
        public ResourceGemScrollChance(
          global::Sh.Settings.ResourceType _resourceType,
          float _chance
        ) {
          resourceType_ = _resourceType;
          chance_ = _chance;
          
        }
        /// <summary>
        /// Parses resourceType_ from tag 8 (field 1, varint) and chance_ from tag 21 (field 2, wire
        /// type 5, fixed 32-bit); a repeated tag overwrites the earlier value.
        /// </summary>
        public ResourceGemScrollChance(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 8: {
                input.ReadEnum<global::Sh.Settings.ResourceType>(ref resourceType_);
                break;
              }
              case 21: {
                input.ReadFloat(out chance_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        static ResourceGemScrollChance() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Gemstone.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ResourceGemScrollChance(input, extensionRegistry);
        }
        public static ResourceGemScrollChance DefaultInstance {
          get {return defaultInstance;}
        }
        
        public override ResourceGemScrollChance DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public global::Sh.Settings.ResourceType ResourceType {
          get { return resourceType_; }
        }
        public float Chance {
          get { return chance_; }
        }
        
        /// <summary>
        /// Writes both fields unconditionally, in field order, like the experience message.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteEnum(1, (int) resourceType_, resourceType_);
          output.WriteFloat(2, chance_);
        }
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        private int CalcSerializedSize() {
          int size = 0;
          {
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) ResourceType);
          }
          {
            // A float is always 4 bytes, so field 2 adds 1 tag byte + 4 = 5 bytes whatever the
            // chance value is.
            size += pb::CodedOutputStream.ComputeFloatSize(2, chance_);
          }
          return size;
        }



        public override int GetHashCode() {
          return 0;
        }
        public override bool Equals(object obj) {
          ResourceGemScrollChance other = obj as ResourceGemScrollChance;
          if (other == null) return false;
          if (resourceType_ != other.resourceType_) return false;
          // Uses float != directly, so 0.0 and -0.0 count as equal, and a NaN chance is unequal
          // even to the same instance.
          if (chance_ != other.chance_) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("resourceType", true, resourceType_, writer);
          PrintField("chance", true, chance_, writer);
        }
      }
      
    }
    #endregion
    
  }
  
  /// <summary>
  /// Settings for one craft piece: an integer id, two Resources sub-messages, and a
  /// ConvertCoefficient on field 6. Each sub-message may be null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CraftPieceDiffuseSettings : pb::GeneratedMessageLite<CraftPieceDiffuseSettings> {
    /// <summary>
    /// Default instance has id 0 and all three sub-messages null; WriteTo and CalcSerializedSize
    /// skip null sub-messages.
    /// </summary>
    private static readonly CraftPieceDiffuseSettings defaultInstance = new CraftPieceDiffuseSettings(0, null, null, null);
    private readonly int craftPieceId_;
    private readonly global::Sh.Settings.Resources diffusePrice_;
    private readonly global::Sh.Settings.Resources diffuseResources_;
    private readonly global::Sh.Settings.ConvertCoefficient timeCoef_;
    /// <summary>
    /// Private constructor leaving every field at its type default: 0 and three nulls.
    /// </summary>
    private CraftPieceDiffuseSettings() { }
    public CraftPieceDiffuseSettings(
      int _craftPieceId,
      global::Sh.Settings.Resources _diffusePrice,
      global::Sh.Settings.Resources _diffuseResources,
      global::Sh.Settings.ConvertCoefficient _timeCoef
    ) {
      craftPieceId_ = _craftPieceId;
      diffusePrice_ = _diffusePrice;
      diffuseResources_ = _diffuseResources;
      timeCoef_ = _timeCoef;
      
    }
    /// <summary>
    /// Parses an id and up to three sub-messages; fields whose tag never appears stay 0 or null,
    /// with no fallback afterwards.
    /// </summary>
    public CraftPieceDiffuseSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is field 1 as a varint.
          case 8: {
            input.ReadInt32(out craftPieceId_);
            break;
          }
          // Tag 18 is field 2 and tag 26 is field 3, both length-delimited Resources messages;
          // each occurrence assigns the field, so the last one read is kept.
          case 18: {
            diffusePrice_ = input.ReadMessage(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            diffuseResources_ = input.ReadMessage(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 50 is (6 << 3) | 2, field number 6 with length-delimited framing, matching the
          // field number 6 used in WriteTo and CalcSerializedSize.
          case 50: {
            timeCoef_ = input.ReadMessage(global::Sh.Settings.ConvertCoefficient.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Runs the stream's end-of-message check after the normal end of input, as the end-group
      // path does before returning.
      input.CheckLastTagZero();
    }
    static CraftPieceDiffuseSettings() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Gemstone.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CraftPieceDiffuseSettings(input, extensionRegistry);
    }
    public static CraftPieceDiffuseSettings DefaultInstance {
      get {return defaultInstance;}
    }
    
    public override CraftPieceDiffuseSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int CraftPieceId {
      get { return craftPieceId_; }
    }
    public global::Sh.Settings.Resources DiffusePrice {
      get { return diffusePrice_; }
    }
    public global::Sh.Settings.Resources DiffuseResources {
      get { return diffuseResources_; }
    }
    public global::Sh.Settings.ConvertCoefficient TimeCoef {
      get { return timeCoef_; }
    }
    
    /// <summary>
    /// Writes fields in ascending number order: 1, 2, 3, then 6.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The id is always written, even when it is 0.
      output.WriteInt32(1, craftPieceId_);
      // Null sub-messages are left out of the output, so a reader sees them as absent and leaves
      // its own field null.
      if (diffusePrice_ != null) {
        output.WriteMessage(2, diffusePrice_);
      }
      if (diffuseResources_ != null) {
        output.WriteMessage(3, diffuseResources_);
      }
      if (timeCoef_ != null) {
        output.WriteMessage(6, timeCoef_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Mirrors WriteTo: the id is always counted, and each sub-message counts only when it is
    /// non-null.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        // For example, id 5 takes 1 tag byte + 1 varint byte = 2 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, craftPieceId_);
      }
      if (diffusePrice_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, diffusePrice_);
      }
      if (diffuseResources_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, diffuseResources_);
      }
      if (timeCoef_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, timeCoef_);
      }
      return size;
    }



    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Equal only when ids match and each sub-message is equal or null on both sides.
    /// </summary>
    public override bool Equals(object obj) {
      CraftPieceDiffuseSettings other = obj as CraftPieceDiffuseSettings;
      if (other == null) return false;
      if (craftPieceId_ != other.craftPieceId_) return false;
      // If this side is null, the other must be null too; if this side is set, the comparison is
      // left to that sub-message's own Equals.
      if (diffusePrice_ == null && other.diffusePrice_ != null || diffusePrice_ != null && !diffusePrice_.Equals(other.diffusePrice_)) return false;
      if (diffuseResources_ == null && other.diffuseResources_ != null || diffuseResources_ != null && !diffuseResources_.Equals(other.diffuseResources_)) return false;
      if (timeCoef_ == null && other.timeCoef_ != null || timeCoef_ != null && !timeCoef_.Equals(other.timeCoef_)) return false;
      return true;
    }
    
    /// <summary>
    /// Prints all four fields by name in field order, including any null sub-messages, through the
    /// inherited PrintField.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("craftPieceId", true, craftPieceId_, writer);
      PrintField("diffusePrice", true, diffusePrice_, writer);
      PrintField("diffuseResources", true, diffuseResources_, writer);
      PrintField("timeCoef", true, timeCoef_, writer);
    }
  }
  
}
#endregion
