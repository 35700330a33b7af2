/*
 * Holds four repeated lists of chest entries (resources, craft pieces, equipment and units) as a
 * protocol buffer message, and handles encoding, decoding, comparing and printing them. Each
 * message can be made read-only, and the shared default instance always is. The nested Builder
 * starts by pointing at a read-only message and makes a mutable copy only on its first change.
 * Every mutating builder call goes through PrepareBuilder, and BuildPartial freezes the result
 * again. The static ParseFrom overloads all create a builder, merge the input into it and return
 * the built message.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChestDescriptionSection : pb::GeneratedMessageLite<ChestDescriptionSection, ChestDescriptionSection.Builder> {
    /// <summary>
    /// The shared empty message, frozen on creation; builders start from it and the merge skips it
    /// by reference.
    /// </summary>
    private static readonly ChestDescriptionSection defaultInstance = new ChestDescriptionSection().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order (c &lt; e &lt; r &lt; u) because the parser binary-searches it;
    /// the index of a name here is also its index in the tag table below.
    /// </summary>
    private static readonly string[] _chestDescriptionSectionFieldNames = new string[] { "craftPieces", "equipments", "resources", "units" };
    /// <summary>
    /// Parallel to the names above; each tag is the field number shifted left three bits, plus wire
    /// type 2 for a length-delimited message, so resources (field 1) is 1*8+2 = 10 and units (field
    /// 4) is 4*8+2 = 34.
    /// </summary>
    private static readonly uint[] _chestDescriptionSectionFieldTags = new uint[] { 18, 26, 10, 34 };
    
    /// <summary>
    /// Private so that outside code can only get instances through DefaultInstance, ParseFrom or a
    /// Builder.
    /// </summary>
    private ChestDescriptionSection() { }
    public static ChestDescriptionSection DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ChestDescriptionSection DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ChestDescriptionSection ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Reading the static Descriptor property of the Chest type makes that type's static
    /// initialization run before this type is first used; the comparison's result is discarded.
    /// </summary>
    static ChestDescriptionSection() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Chest.Descriptor, null);
    }
    
    public const int ResourcesFieldNumber = 1;
    /// <summary>
    /// Each list is mutable until MakeReadOnly freezes it; after that, only a builder's private
    /// copy can be changed.
    /// </summary>
    private pbc::PopsicleList<global::Sh.Settings.ChestDescriptionResource> resources_ = new pbc::PopsicleList<global::Sh.Settings.ChestDescriptionResource>();
    /// <summary>
    /// Hands out the underlying list itself rather than a copy, so on a built message it is frozen
    /// and writes through it are refused.
    /// </summary>
    public scg::IList<global::Sh.Settings.ChestDescriptionResource> ResourcesList {
      get { return resources_; }
    }
    public int ResourcesCount {
      get { return resources_.Count; }
    }
    /// <summary>
    /// Plain indexer, so an index outside 0..ResourcesCount-1 throws as the list does.
    /// </summary>
    public global::Sh.Settings.ChestDescriptionResource GetResources(int index) {
      return resources_[index];
    }
    
    public const int CraftPiecesFieldNumber = 2;
    private pbc::PopsicleList<global::Sh.Settings.ChestDescriptionCraftPiece> craftPieces_ = new pbc::PopsicleList<global::Sh.Settings.ChestDescriptionCraftPiece>();
    public scg::IList<global::Sh.Settings.ChestDescriptionCraftPiece> CraftPiecesList {
      get { return craftPieces_; }
    }
    public int CraftPiecesCount {
      get { return craftPieces_.Count; }
    }
    public global::Sh.Settings.ChestDescriptionCraftPiece GetCraftPieces(int index) {
      return craftPieces_[index];
    }
    
    public const int EquipmentsFieldNumber = 3;
    private pbc::PopsicleList<global::Sh.Settings.ChestDescriptionEquipment> equipments_ = new pbc::PopsicleList<global::Sh.Settings.ChestDescriptionEquipment>();
    public scg::IList<global::Sh.Settings.ChestDescriptionEquipment> EquipmentsList {
      get { return equipments_; }
    }
    public int EquipmentsCount {
      get { return equipments_.Count; }
    }
    public global::Sh.Settings.ChestDescriptionEquipment GetEquipments(int index) {
      return equipments_[index];
    }
    
    public const int UnitsFieldNumber = 4;
    private pbc::PopsicleList<global::Sh.Settings.ChestDescriptionUnit> units_ = new pbc::PopsicleList<global::Sh.Settings.ChestDescriptionUnit>();
    public scg::IList<global::Sh.Settings.ChestDescriptionUnit> UnitsList {
      get { return units_; }
    }
    public int UnitsCount {
      get { return units_.Count; }
    }
    public global::Sh.Settings.ChestDescriptionUnit GetUnits(int index) {
      return units_[index];
    }
    
    /// <summary>
    /// This message has no required fields of its own, so it is initialized exactly when every
    /// element of all four lists is; with all lists empty the result is true.
    /// </summary>
    public override bool IsInitialized {
      get {
        foreach (global::Sh.Settings.ChestDescriptionResource element in ResourcesList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Sh.Settings.ChestDescriptionCraftPiece element in CraftPiecesList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Sh.Settings.ChestDescriptionEquipment element in EquipmentsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Sh.Settings.ChestDescriptionUnit element in UnitsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Fields are written in field-number order, and empty lists write nothing at all, so an empty
    /// message encodes to zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computing the size first also caches each element's size through ComputeMessageSize, so
      // the length prefixes written below use the stored values.
      CalcSerializedSize();
      string[] field_names = _chestDescriptionSectionFieldNames;
      if (resources_.Count > 0) {
        // The names table is sorted alphabetically, so resources is at index 2 and craftPieces at
        // index 0, not in field order.
        output.WriteMessageArray(1, field_names[2], resources_);
      }
      if (craftPieces_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], craftPieces_);
      }
      if (equipments_.Count > 0) {
        output.WriteMessageArray(3, field_names[1], equipments_);
      }
      if (units_.Count > 0) {
        output.WriteMessageArray(4, field_names[3], units_);
      }
    }

    /// <summary>
    /// -1 means not yet computed; a real size is never negative, and an empty message caches 0.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds, for each element, the tag, the varint length prefix and the element's own bytes; for
    /// example, a resource whose encoding is 5 bytes adds 1 + 1 + 5 = 7. The total is stored so
    /// later calls return at once, which only holds while the lists stay unchanged.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      foreach (global::Sh.Settings.ChestDescriptionResource element in ResourcesList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      foreach (global::Sh.Settings.ChestDescriptionCraftPiece element in CraftPiecesList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      foreach (global::Sh.Settings.ChestDescriptionEquipment element in EquipmentsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      foreach (global::Sh.Settings.ChestDescriptionUnit element in UnitsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Starts from the type's hash and XORs in every element, so the result does not depend on
    /// element order, while Equals does.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      foreach(global::Sh.Settings.ChestDescriptionResource i in resources_)
        hash ^= i.GetHashCode();
      foreach(global::Sh.Settings.ChestDescriptionCraftPiece i in craftPieces_)
        hash ^= i.GetHashCode();
      foreach(global::Sh.Settings.ChestDescriptionEquipment i in equipments_)
        hash ^= i.GetHashCode();
      foreach(global::Sh.Settings.ChestDescriptionUnit i in units_)
        hash ^= i.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Anything that is not a ChestDescriptionSection, including null, is unequal; otherwise each
    /// list must have the same count and pairwise equal elements in the same order.
    /// </summary>
    public override bool Equals(object obj) {
      ChestDescriptionSection other = obj as ChestDescriptionSection;
      if (other == null) return false;
      if(resources_.Count != other.resources_.Count) return false;
      for (int ix=0; ix < resources_.Count; ix++) { 
        if(!resources_[ix].Equals(other.resources_[ix])) return false;
      }
      if(craftPieces_.Count != other.craftPieces_.Count) return false;
      for (int ix=0; ix < craftPieces_.Count; ix++) { 
        if(!craftPieces_[ix].Equals(other.craftPieces_[ix])) return false;
      }
      if(equipments_.Count != other.equipments_.Count) return false;
      for (int ix=0; ix < equipments_.Count; ix++) { 
        if(!equipments_[ix].Equals(other.equipments_[ix])) return false;
      }
      if(units_.Count != other.units_.Count) return false;
      for (int ix=0; ix < units_.Count; ix++) { 
        if(!units_[ix].Equals(other.units_[ix])) return false;
      }
      return true;
    }

    /// <summary>
    /// Prints the four lists in field-number order, each under the same name used on the wire.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("resources", resources_, writer);
      PrintField("craftPieces", craftPieces_, writer);
      PrintField("equipments", equipments_, writer);
      PrintField("units", units_, writer);
    }
    #region MessageLite fake methods

    /// <summary>
    /// Each overload below parses into a fresh builder and then calls BuildParsed on it; the
    /// overloads differ only in input source and extension registry.
    /// </summary>
    public static ChestDescriptionSection ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ChestDescriptionSection ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ChestDescriptionSection ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ChestDescriptionSection ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ChestDescriptionSection ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ChestDescriptionSection ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can follow
    /// each other in one stream.
    /// </summary>
    public static ChestDescriptionSection ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static ChestDescriptionSection ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ChestDescriptionSection ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ChestDescriptionSection ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes all four lists in place and returns the same instance so that it can be chained from
    /// the constructor and from BuildPartial.
    /// </summary>
    private ChestDescriptionSection MakeReadOnly() {
      resources_.MakeReadOnly();
      craftPieces_.MakeReadOnly();
      equipments_.MakeReadOnly();
      units_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this message until its first change, so no copy is made unless the
    /// builder is mutated.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ChestDescriptionSection prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Copy-on-write builder: result is either a shared read-only message (resultIsReadOnly true)
    /// or a private mutable one that only this builder can reach.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<ChestDescriptionSection, Builder> {
      /// <summary>
      /// True whenever result may be shared with others, as with the default instance, a prototype,
      /// or a message already returned from BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private ChestDescriptionSection result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype instead of copying it; PrepareBuilder copies it only when a change is
      /// made.
      /// </summary>
      internal Builder(ChestDescriptionSection cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// On the first change after sharing, swaps in a new empty message and appends the shared
      /// one's lists into it, so the shared message is never altered; later calls return the
      /// private copy directly.
      /// </summary>
      private ChestDescriptionSection PrepareBuilder() {
        if (resultIsReadOnly) {
          ChestDescriptionSection original = result;
          result = new ChestDescriptionSection();
          resultIsReadOnly = false;
          // Runs after resultIsReadOnly is cleared, and the merge itself calls PrepareBuilder,
          // which now returns at once instead of copying again.
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Goes through PrepareBuilder because the base builder may change the message it returns.
      /// </summary>
      protected override ChestDescriptionSection MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the frozen default instance, so the next change starts from an empty copy
      /// without clearing any list in place.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can be shared once more; a private one is copied by merging it into a
      /// fresh builder, so the two builders never change the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override ChestDescriptionSection DefaultInstanceForType {
        get { return global::Sh.Settings.ChestDescriptionSection.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes the private message and hands it out; the builder then counts it as shared, so any
      /// later change copies it first and never alters the returned message.
      /// </summary>
      public override ChestDescriptionSection BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this exact type take the list-appending merge below; any other message type is
      /// passed to the base builder.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ChestDescriptionSection) {
          return MergeFrom((ChestDescriptionSection) other);
        }
        base.MergeFrom(other);
        return this;
      }

      /// <summary>
      /// Repeated fields merge by appending, so merging a message with two units into a builder
      /// holding three leaves five.
      /// </summary>
      public override Builder MergeFrom(ChestDescriptionSection other) {
        // A reference check: merging the empty default instance changes nothing, so it returns
        // before a copy would be made.
        if (other == global::Sh.Settings.ChestDescriptionSection.DefaultInstance) return this;
        PrepareBuilder();
        if (other.resources_.Count != 0) {
          // Appends every element of the other message's list after the existing ones.
          result.resources_.Add(other.resources_);
        }
        if (other.craftPieces_.Count != 0) {
          result.craftPieces_.Add(other.craftPieces_);
        }
        if (other.equipments_.Count != 0) {
          result.equipments_.Add(other.equipments_);
        }
        if (other.units_.Count != 0) {
          result.units_.Add(other.units_);
        }
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes an enclosing group; each known
      /// tag appends a decoded element to its list.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a field name comes from input keyed by name rather than by
          // number; the name is mapped to its binary tag here.
          if(tag == 0 && field_name != null) {
            // Needs the names table in ordinal order; a name that is not found gives a negative
            // index and is passed on as an unknown field.
            int field_ordinal = global::System.Array.BinarySearch(_chestDescriptionSectionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _chestDescriptionSectionFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // A zero tag left at this point has no field name to map, so it is rejected as invalid.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ends the merge without reading further, leaving the enclosing group's reader to
              // continue.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Decodes each element using the element type's default instance as prototype and
              // appends it, so repeated occurrences of field 1 in the input build up one list.
              input.ReadMessageArray(tag, field_name, result.resources_, global::Sh.Settings.ChestDescriptionResource.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              input.ReadMessageArray(tag, field_name, result.craftPieces_, global::Sh.Settings.ChestDescriptionCraftPiece.DefaultInstance, extensionRegistry);
              break;
            }
            case 26: {
              input.ReadMessageArray(tag, field_name, result.equipments_, global::Sh.Settings.ChestDescriptionEquipment.DefaultInstance, extensionRegistry);
              break;
            }
            case 34: {
              input.ReadMessageArray(tag, field_name, result.units_, global::Sh.Settings.ChestDescriptionUnit.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      /// <summary>
      /// Calls PrepareBuilder because the caller may change the returned list, which must then be
      /// the builder's private copy.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.ChestDescriptionResource> ResourcesList {
        get { return PrepareBuilder().resources_; }
      }
      public int ResourcesCount {
        // A read needs no private copy, so it goes straight to result, whether shared or not.
        get { return result.ResourcesCount; }
      }
      public global::Sh.Settings.ChestDescriptionResource GetResources(int index) {
        return result.GetResources(index);
      }
      public Builder SetResources(int index, global::Sh.Settings.ChestDescriptionResource value) {
        // Null values are refused before any copy is made, so a failed call leaves the builder
        // unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.resources_[index] = value;
        return this;
      }
      public Builder SetResources(int index, global::Sh.Settings.ChestDescriptionResource.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The element builder is built at this point, and later changes to it do not reach the
        // stored element.
        result.resources_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddResources(global::Sh.Settings.ChestDescriptionResource value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.resources_.Add(value);
        return this;
      }
      public Builder AddResources(global::Sh.Settings.ChestDescriptionResource.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.resources_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Adds every value in the order given; null values are not checked here, unlike the
      /// single-value AddResources.
      /// </summary>
      public Builder AddRangeResources(scg::IEnumerable<global::Sh.Settings.ChestDescriptionResource> values) {
        PrepareBuilder();
        result.resources_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the private copy; a shared message, including one already built, keeps its
      /// elements.
      /// </summary>
      public Builder ClearResources() {
        PrepareBuilder();
        result.resources_.Clear();
        return this;
      }
      
      /// <summary>
      /// Craft pieces follow the same copy-on-write pattern as resources, using field 2 and tag 18.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.ChestDescriptionCraftPiece> CraftPiecesList {
        get { return PrepareBuilder().craftPieces_; }
      }
      public int CraftPiecesCount {
        get { return result.CraftPiecesCount; }
      }
      public global::Sh.Settings.ChestDescriptionCraftPiece GetCraftPieces(int index) {
        return result.GetCraftPieces(index);
      }
      public Builder SetCraftPieces(int index, global::Sh.Settings.ChestDescriptionCraftPiece value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.craftPieces_[index] = value;
        return this;
      }
      public Builder SetCraftPieces(int index, global::Sh.Settings.ChestDescriptionCraftPiece.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.craftPieces_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddCraftPieces(global::Sh.Settings.ChestDescriptionCraftPiece value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.craftPieces_.Add(value);
        return this;
      }
      public Builder AddCraftPieces(global::Sh.Settings.ChestDescriptionCraftPiece.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.craftPieces_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeCraftPieces(scg::IEnumerable<global::Sh.Settings.ChestDescriptionCraftPiece> values) {
        PrepareBuilder();
        result.craftPieces_.Add(values);
        return this;
      }
      public Builder ClearCraftPieces() {
        PrepareBuilder();
        result.craftPieces_.Clear();
        return this;
      }
      
      /// <summary>
      /// Equipment entries use field 3 and tag 26; the list returned here is the builder's own, and
      /// changes made to it are kept in the next build.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.ChestDescriptionEquipment> EquipmentsList {
        get { return PrepareBuilder().equipments_; }
      }
      public int EquipmentsCount {
        get { return result.EquipmentsCount; }
      }
      public global::Sh.Settings.ChestDescriptionEquipment GetEquipments(int index) {
        return result.GetEquipments(index);
      }
      public Builder SetEquipments(int index, global::Sh.Settings.ChestDescriptionEquipment value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.equipments_[index] = value;
        return this;
      }
      public Builder SetEquipments(int index, global::Sh.Settings.ChestDescriptionEquipment.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.equipments_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddEquipments(global::Sh.Settings.ChestDescriptionEquipment value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.equipments_.Add(value);
        return this;
      }
      public Builder AddEquipments(global::Sh.Settings.ChestDescriptionEquipment.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.equipments_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeEquipments(scg::IEnumerable<global::Sh.Settings.ChestDescriptionEquipment> values) {
        PrepareBuilder();
        result.equipments_.Add(values);
        return this;
      }
      public Builder ClearEquipments() {
        PrepareBuilder();
        result.equipments_.Clear();
        return this;
      }
      
      /// <summary>
      /// Units use field 4 and tag 34, the highest field number, so they are written last by
      /// WriteTo.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.ChestDescriptionUnit> UnitsList {
        get { return PrepareBuilder().units_; }
      }
      public int UnitsCount {
        get { return result.UnitsCount; }
      }
      public global::Sh.Settings.ChestDescriptionUnit GetUnits(int index) {
        return result.GetUnits(index);
      }
      public Builder SetUnits(int index, global::Sh.Settings.ChestDescriptionUnit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.units_[index] = value;
        return this;
      }
      public Builder SetUnits(int index, global::Sh.Settings.ChestDescriptionUnit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.units_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddUnits(global::Sh.Settings.ChestDescriptionUnit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.units_.Add(value);
        return this;
      }
      public Builder AddUnits(global::Sh.Settings.ChestDescriptionUnit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.units_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeUnits(scg::IEnumerable<global::Sh.Settings.ChestDescriptionUnit> values) {
        PrepareBuilder();
        result.units_.Add(values);
        return this;
      }
      /// <summary>
      /// Like the other Clear methods, this leaves the three remaining lists as they were.
      /// </summary>
      public Builder ClearUnits() {
        PrepareBuilder();
        result.units_.Clear();
        return this;
      }
    }
    #endregion
    
  }
  #endregion
  
}
