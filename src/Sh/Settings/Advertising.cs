/*
 * Defines two protobuf-lite messages for advertising settings. AdvertisingSettings holds a list of
 * AdvertisingOnClient entries, a list of Advertising entries, five optional integers and a list of
 * Restriction entries; AdvertisingOnClient holds an ad type, an enabled flag, an optional period
 * and its own restrictions. Each message is built either from explicit values, where a null
 * nullable int marks a field absent, or by reading a coded input stream tag by tag. Every optional
 * integer is stored as a value plus a has flag. Equals, WriteTo, CalcSerializedSize and PrintTo
 * all consult that flag, so an absent field is neither written nor sized, and its value is not
 * compared. AdvertisingSettings nests AdvertisingOnClient as field 1, so writing or comparing it
 * walks into each client entry.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  /// <summary>
  /// Top-level settings message; all its fields are readonly and are assigned only in the two
  /// instance constructors.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AdvertisingSettings : pb::GeneratedMessageLite<AdvertisingSettings> {
    #region Static variables, constructors, etc.

    #region Equals and hashCode

    /// <summary>
    /// A constant hash keeps this consistent with Equals, since any two objects that Equals accepts
    /// get the same value, but every instance lands on the same hash.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares field by field and returns false at the first difference; the lists are compared
    /// element by element in order, so the same entries in a different order are unequal.
    /// </summary>
    public override bool Equals(object obj) {
      AdvertisingSettings other = obj as AdvertisingSettings;
      if (other == null) return false;
      
      // Two fields holding the same collection object skip the element loop; otherwise the counts
      // must match before elements are compared with their own Equals.
      if(advertisingOnClient_ != other.advertisingOnClient_) {
        if(advertisingOnClient_.Count != other.advertisingOnClient_.Count) return false;
        for(int ix=0; ix < advertisingOnClient_.Count; ix++) {
          if(!advertisingOnClient_[ix].Equals(other.advertisingOnClient_[ix])) return false;
        }
      }
      if(advertising_ != other.advertising_) {
        if(advertising_.Count != other.advertising_.Count) return false;
        for(int ix=0; ix < advertising_.Count; ix++) {
          if(!advertising_[ix].Equals(other.advertising_[ix])) return false;
        }
      }
      // The has flags must match first, and the values are compared only when set, so two messages
      // that both lack a field are equal whatever value sits behind it.
      if (hasPortalAdvertisementId != other.hasPortalAdvertisementId ||
          (hasPortalAdvertisementId && !portalAdvertisementId_.Equals(other.portalAdvertisementId_))) return false;
      if (hasTourneyAdvertisementId != other.hasTourneyAdvertisementId ||
          (hasTourneyAdvertisementId && !tourneyAdvertisementId_.Equals(other.tourneyAdvertisementId_))) return false;
      if (hasFoodAdvertisementId != other.hasFoodAdvertisementId ||
          (hasFoodAdvertisementId && !foodAdvertisementId_.Equals(other.foodAdvertisementId_))) return false;
      if (hasFoodResourcesPercent != other.hasFoodResourcesPercent ||
          (hasFoodResourcesPercent && !foodResourcesPercent_.Equals(other.foodResourcesPercent_))) return false;
      if (hasFoodOfferDelayAfterRefuse != other.hasFoodOfferDelayAfterRefuse ||
          (hasFoodOfferDelayAfterRefuse && !foodOfferDelayAfterRefuse_.Equals(other.foodOfferDelayAfterRefuse_))) return false;
      if(foodAdvertisementRestrictions_ != other.foodAdvertisementRestrictions_) {
        if(foodAdvertisementRestrictions_.Count != other.foodAdvertisementRestrictions_.Count) return false;
        for(int ix=0; ix < foodAdvertisementRestrictions_.Count; ix++) {
          if(!foodAdvertisementRestrictions_[ix].Equals(other.foodAdvertisementRestrictions_[ix])) return false;
        }
      }
      return true;
    }
    #endregion

    /// <summary>
    /// Each (int?)0 here is non-null, so the default instance reports all five has flags true with
    /// value 0, and its three lists come from ReadOnlyCollectionsCache.Get because default(IList)
    /// is null.
    /// </summary>
    private static readonly AdvertisingSettings defaultInstance = new AdvertisingSettings(default(global::System.Collections.Generic.IList<global::Sh.Settings.AdvertisingOnClient>), default(global::System.Collections.Generic.IList<global::Sh.Settings.Advertising>), (int?)0, (int?)0, (int?)0, (int?)0, (int?)0, default(global::System.Collections.Generic.IList<global::Sh.Settings.Restriction>));
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.AdvertisingOnClient> advertisingOnClient_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Advertising> advertising_;
    /// <summary>
    /// Each optional integer has a bool that records presence, so a present 0 can be told apart
    /// from an absent field, whose value also reads as 0.
    /// </summary>
    private readonly bool hasPortalAdvertisementId;
    private readonly int portalAdvertisementId_;
    private readonly bool hasTourneyAdvertisementId;
    private readonly int tourneyAdvertisementId_;
    private readonly bool hasFoodAdvertisementId;
    private readonly int foodAdvertisementId_;
    private readonly bool hasFoodResourcesPercent;
    private readonly int foodResourcesPercent_;
    private readonly bool hasFoodOfferDelayAfterRefuse;
    private readonly int foodOfferDelayAfterRefuse_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction> foodAdvertisementRestrictions_;
    
    /// <summary>
    /// Reading Descriptor forces the static initialization of Sh.Settings.Proto.AdvertisingSettings
    /// before this type is used; the comparison result itself is discarded.
    /// </summary>
    static AdvertisingSettings() {
      object.ReferenceEquals(global::Sh.Settings.Proto.AdvertisingSettings.Descriptor, null);
    }
    
    /// <summary>
    /// Builds a message from explicit values. A null list becomes the cached collection, and a null
    /// integer leaves its has flag false.
    /// </summary>
    public AdvertisingSettings(scg::IList<global::Sh.Settings.AdvertisingOnClient> _advertisingOnClient, scg::IList<global::Sh.Settings.Advertising> _advertising, int? _portalAdvertisementId, int? _tourneyAdvertisementId, int? _foodAdvertisementId, int? _foodResourcesPercent, int? _foodOfferDelayAfterRefuse, scg::IList<global::Sh.Settings.Restriction> _foodAdvertisementRestrictions) {
      // ReadOnlyCollection wraps the caller's list without copying it, so later changes the caller
      // makes to that list show through this message.
      advertisingOnClient_ = _advertisingOnClient == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AdvertisingOnClient>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.AdvertisingOnClient>(_advertisingOnClient);
      advertising_ = _advertising == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Advertising>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Advertising>(_advertising);
      // For example, passing 7 sets HasPortalAdvertisementId true and PortalAdvertisementId 7,
      // while passing null leaves the flag false and the value 0.
      if (_portalAdvertisementId != null) {
        this.portalAdvertisementId_ = _portalAdvertisementId.Value;
        hasPortalAdvertisementId = true;
      }
      if (_tourneyAdvertisementId != null) {
        this.tourneyAdvertisementId_ = _tourneyAdvertisementId.Value;
        hasTourneyAdvertisementId = true;
      }
      if (_foodAdvertisementId != null) {
        this.foodAdvertisementId_ = _foodAdvertisementId.Value;
        hasFoodAdvertisementId = true;
      }
      if (_foodResourcesPercent != null) {
        this.foodResourcesPercent_ = _foodResourcesPercent.Value;
        hasFoodResourcesPercent = true;
      }
      if (_foodOfferDelayAfterRefuse != null) {
        this.foodOfferDelayAfterRefuse_ = _foodOfferDelayAfterRefuse.Value;
        hasFoodOfferDelayAfterRefuse = true;
      }
      foodAdvertisementRestrictions_ = _foodAdvertisementRestrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction>(_foodAdvertisementRestrictions);
    }    
    #endregion
    
    #region MessageLiteWithExtension implementation
    /// <summary>
    /// Parses a message from a stream. Fields not seen in the input keep their defaults: has flags
    /// false, values 0, and lists null until the fallback after the loop.
    /// </summary>
    public AdvertisingSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        {
      uint tag;
      
      // Each tag encodes a field number and a wire type as (field << 3) | wiretype, and the switch
      // dispatches on that combined value.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A zero tag is not a valid field tag, so it aborts parsing with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is embedded as a group, so parsing
            // returns at once.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              
              input.CheckLastTagZero();
              return;
            }
            // Tags with no matching case, including a known field number arriving with an
            // unexpected wire type, go to ParseUnknownField instead of the typed cases.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 10 is field 1 with wire type 2 (1 << 3 | 2), a length-delimited embedded message. The
          // assignment replaces any list read earlier for this tag.
          case 10: {
            advertisingOnClient_ = input.ReadMessageArray<global::Sh.Settings.AdvertisingOnClient>(tag, global::Sh.Settings.AdvertisingOnClient.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            advertising_ = input.ReadMessageArray<global::Sh.Settings.Advertising>(tag, global::Sh.Settings.Advertising.DefaultInstance, extensionRegistry);
            break;
          }
          // 24 is field 3 with wire type 0 (3 << 3 | 0), a varint. The bool returned by ReadInt32
          // becomes the has flag, and a repeated tag overwrites the earlier value, so the last one
          // wins.
          case 24: {
            hasPortalAdvertisementId = input.ReadInt32(out this.portalAdvertisementId_);
            break;
          }
          case 32: {
            hasTourneyAdvertisementId = input.ReadInt32(out this.tourneyAdvertisementId_);
            break;
          }
          case 40: {
            hasFoodAdvertisementId = input.ReadInt32(out this.foodAdvertisementId_);
            break;
          }
          case 48: {
            hasFoodResourcesPercent = input.ReadInt32(out this.foodResourcesPercent_);
            break;
          }
          case 56: {
            hasFoodOfferDelayAfterRefuse = input.ReadInt32(out this.foodOfferDelayAfterRefuse_);
            break;
          }
          // 66 is field 8 with wire type 2 (8 << 3 | 2), the restrictions list.
          case 66: {
            foodAdvertisementRestrictions_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Lists whose tags never appeared are still null here, so they are replaced with the cached
      // collection; the Count-based properties and the foreach loops in CalcSerializedSize read
      // these fields without a null check.
      if(advertisingOnClient_ == null) {
        advertisingOnClient_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AdvertisingOnClient>();
      }
      if(advertising_ == null) {
        advertising_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Advertising>();
      }
      if(foodAdvertisementRestrictions_ == null) {
        foodAdvertisementRestrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      }
      
      // Called once the loop has consumed all tags; the end-group path makes the same call before
      // its early return.
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AdvertisingSettings(input, extensionRegistry);
    }
    #endregion
    
    /// <summary>
    /// Shared instance built by the static field initializer, with the field values described
    /// there.
    /// </summary>
    public static AdvertisingSettings DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AdvertisingSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    #region Properties
    /// <summary>
    /// Reads Count directly, relying on the constructor having substituted the cached collection
    /// for a missing list.
    /// </summary>
    public bool AdvertisingOnClientNullOrEmpty {
      get { return advertisingOnClient_.Count == 0; }
    }

    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.AdvertisingOnClient> AdvertisingOnClientList {
      get { return advertisingOnClient_; }
    }
    public bool AdvertisingNullOrEmpty {
      get { return advertising_.Count == 0; }
    }

    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Advertising> AdvertisingList {
      get { return advertising_; }
    }

    /// <summary>
    /// Read HasPortalAdvertisementId before PortalAdvertisementId, because an absent field also
    /// reads as 0; the four pairs below follow the same rule.
    /// </summary>
    public bool HasPortalAdvertisementId {
      get { return hasPortalAdvertisementId; }
    }
    public int PortalAdvertisementId {
      get { return portalAdvertisementId_; }
    }

    public bool HasTourneyAdvertisementId {
      get { return hasTourneyAdvertisementId; }
    }
    public int TourneyAdvertisementId {
      get { return tourneyAdvertisementId_; }
    }

    public bool HasFoodAdvertisementId {
      get { return hasFoodAdvertisementId; }
    }
    public int FoodAdvertisementId {
      get { return foodAdvertisementId_; }
    }

    public bool HasFoodResourcesPercent {
      get { return hasFoodResourcesPercent; }
    }
    public int FoodResourcesPercent {
      get { return foodResourcesPercent_; }
    }

    public bool HasFoodOfferDelayAfterRefuse {
      get { return hasFoodOfferDelayAfterRefuse; }
    }
    public int FoodOfferDelayAfterRefuse {
      get { return foodOfferDelayAfterRefuse_; }
    }
    public bool FoodAdvertisementRestrictionsNullOrEmpty {
      get { return foodAdvertisementRestrictions_.Count == 0; }
    }

    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction> FoodAdvertisementRestrictionsList {
      get { return foodAdvertisementRestrictions_; }
    }
    #endregion
    
    
    #region Methods
    /// <summary>
    /// Writes fields in field-number order, with the numbers matching the parse cases (tag &gt;&gt;
    /// 3). Lists are written only when non-empty, and integers only when their has flag is set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing, so after a round trip it parses back as null and is replaced
      // by the cached collection.
      if(advertisingOnClient_ != null && advertisingOnClient_.Count > 0) {
        output.WriteMessageArray(1, advertisingOnClient_);
      }
      if(advertising_ != null && advertising_.Count > 0) {
        output.WriteMessageArray(2, advertising_);
      }
      if (hasPortalAdvertisementId) {
        output.WriteInt32(3, portalAdvertisementId_);
      }
      if (hasTourneyAdvertisementId) {
        output.WriteInt32(4, tourneyAdvertisementId_);
      }
      if (hasFoodAdvertisementId) {
        output.WriteInt32(5, foodAdvertisementId_);
      }
      if (hasFoodResourcesPercent) {
        output.WriteInt32(6, foodResourcesPercent_);
      }
      if (hasFoodOfferDelayAfterRefuse) {
        output.WriteInt32(7, foodOfferDelayAfterRefuse_);
      }
      if(foodAdvertisementRestrictions_ != null && foodAdvertisementRestrictions_.Count > 0) {
        output.WriteMessageArray(8, foodAdvertisementRestrictions_);
      }
    }
    
    /// <summary>
    /// Recomputes the size on every read; nothing is cached.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums the encoded size of each field that WriteTo would emit, using the same has-flag and
    /// list rules, so the two must change together.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        foreach(global::Sh.Settings.AdvertisingOnClient element in AdvertisingOnClientList) {
          // Each list element is sized separately with its own tag and length prefix, so an empty
          // list adds 0.
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      {
        foreach(global::Sh.Settings.Advertising element in AdvertisingList) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      // In the standard encoding, field 3 with value 5 takes one tag byte and one varint byte, 2
      // in total; a negative int32 is sign-extended to a 10-byte varint, giving 11.
      if (hasPortalAdvertisementId) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, PortalAdvertisementId);
      }
      if (hasTourneyAdvertisementId) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, TourneyAdvertisementId);
      }
      if (hasFoodAdvertisementId) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, FoodAdvertisementId);
      }
      if (hasFoodResourcesPercent) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, FoodResourcesPercent);
      }
      if (hasFoodOfferDelayAfterRefuse) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, FoodOfferDelayAfterRefuse);
      }
      {
        foreach(global::Sh.Settings.Restriction element in FoodAdvertisementRestrictionsList) {
          size += pb::CodedOutputStream.ComputeMessageSize(8, element);
        }
      }
      return size;
    }
    #endregion
    
    
    #region Lite runtime methods
    /// <summary>
    /// Lists are printed without a flag, while each integer passes its has flag so that an absent
    /// field prints as unset.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("advertisingOnClient", advertisingOnClient_, writer);
      PrintField("advertising", advertising_, writer);
      PrintField("portalAdvertisementId", hasPortalAdvertisementId, portalAdvertisementId_, writer);
      PrintField("tourneyAdvertisementId", hasTourneyAdvertisementId, tourneyAdvertisementId_, writer);
      PrintField("foodAdvertisementId", hasFoodAdvertisementId, foodAdvertisementId_, writer);
      PrintField("foodResourcesPercent", hasFoodResourcesPercent, foodResourcesPercent_, writer);
      PrintField("foodOfferDelayAfterRefuse", hasFoodOfferDelayAfterRefuse, foodOfferDelayAfterRefuse_, writer);
      PrintField("foodAdvertisementRestrictions", foodAdvertisementRestrictions_, writer);
    }
    #endregion
    
  }
  
  /// <summary>
  /// One client-side ad entry: the ad type and the enabled flag are always present, the period is
  /// optional, and the restrictions are a possibly empty list.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AdvertisingOnClient : pb::GeneratedMessageLite<AdvertisingOnClient> {
    #region Static variables, constructors, etc.

    #region Equals and hashCode

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      AdvertisingOnClient other = obj as AdvertisingOnClient;
      if (other == null) return false;
      // Type and Enabled have no has flag, so they are always compared, just as WriteTo always
      // writes them.
      if (type_ != other.type_) return false;
      if (enabled_ != other.enabled_) return false;
      if (hasPeriod != other.hasPeriod ||
          (hasPeriod && !period_.Equals(other.period_))) return false;
      if(restrictions_ != other.restrictions_) {
        if(restrictions_.Count != other.restrictions_.Count) return false;
        for(int ix=0; ix < restrictions_.Count; ix++) {
          if(!restrictions_[ix].Equals(other.restrictions_[ix])) return false;
        }
      }
      return true;
    }
    #endregion

    /// <summary>
    /// The (int?)0 makes HasPeriod true with 0 on the default instance, its type is IRON_SOURCE and
    /// Enabled is false.
    /// </summary>
    private static readonly AdvertisingOnClient defaultInstance = new AdvertisingOnClient(global::Sh.Settings.AdvertisingOnClient.Types.AdType.IRON_SOURCE, false, (int?)0, default(global::System.Collections.Generic.IList<global::Sh.Settings.Restriction>));
    private readonly global::Sh.Settings.AdvertisingOnClient.Types.AdType type_;
    private readonly bool enabled_;
    private readonly bool hasPeriod;
    private readonly int period_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction> restrictions_;
    
    static AdvertisingOnClient() {
      object.ReferenceEquals(global::Sh.Settings.Proto.AdvertisingSettings.Descriptor, null);
    }
    
    /// <summary>
    /// Leaves the type at IRON_SOURCE, Enabled false and HasPeriod false, with the restrictions set
    /// to the cached collection.
    /// </summary>
    private AdvertisingOnClient() {
      restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
    }
    
    /// <summary>
    /// Like the AdvertisingSettings constructor, a null period leaves HasPeriod false, and the
    /// restrictions list is wrapped without being copied.
    /// </summary>
    public AdvertisingOnClient(global::Sh.Settings.AdvertisingOnClient.Types.AdType _type, bool _enabled, int? _period, scg::IList<global::Sh.Settings.Restriction> _restrictions) {
      type_ = _type;
      enabled_ = _enabled;
      if (_period != null) {
        this.period_ = _period.Value;
        hasPeriod = true;
      }
      restrictions_ = _restrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction>(_restrictions);
    }    
    #endregion
    
    #region MessageLiteWithExtension implementation
    /// <summary>
    /// Parses one client entry; a missing type stays at the enum value 0 (IRON_SOURCE) and a
    /// missing enabled field stays false.
    /// </summary>
    public AdvertisingOnClient(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        {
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
          // 8 is field 1 as a varint (1 << 3 | 0), the ad type.
          case 8: {
            input.ReadEnum(ref this.type_);
            break;
          }
          case 16: {
            input.ReadBool(out this.enabled_);
            break;
          }
          // 24 is field 3 as a varint, the period, and the bool returned by ReadInt32 becomes
          // HasPeriod.
          case 24: {
            hasPeriod = input.ReadInt32(out this.period_);
            break;
          }
          // 34 is field 4 with wire type 2 (4 << 3 | 2), the restrictions list.
          case 34: {
            restrictions_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      if(restrictions_ == null) {
        restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      }
      
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AdvertisingOnClient(input, extensionRegistry);
    }
    #endregion
    
    public static AdvertisingOnClient DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AdvertisingOnClient DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// The explicit numbers are what gets written on the wire, so renumbering a member changes
      /// how existing data parses.
      /// </summary>
      public enum AdType {
        IRON_SOURCE = 0,
        PILIGRIM_BANNER = 1,
        PILIGRIM_VIDEO = 2,
      }
      
    }
    #endregion
    
    #region Properties
    public global::Sh.Settings.AdvertisingOnClient.Types.AdType Type {
      get { return type_; }
    }

    public bool Enabled {
      get { return enabled_; }
    }

    public bool HasPeriod {
      get { return hasPeriod; }
    }
    public int Period {
      get { return period_; }
    }
    public bool RestrictionsNullOrEmpty {
      get { return restrictions_.Count == 0; }
    }

    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction> RestrictionsList {
      get { return restrictions_; }
    }
    #endregion
    
    
    #region Methods
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The type and the enabled flag are written even at their default values, so each entry
      // carries at least these two fields.
      output.WriteEnum(1, (int) Type, Type);
      output.WriteBool(2, Enabled);
      if (hasPeriod) {
        output.WriteInt32(3, Period);
      }
      if(restrictions_ != null && restrictions_.Count > 0) {
        output.WriteMessageArray(4, restrictions_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // Matches WriteTo by always counting the type and the enabled flag; for example,
      // ComputeBoolSize(2, Enabled) is 2 bytes, one for the tag and one for the value.
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += pb::CodedOutputStream.ComputeBoolSize(2, Enabled);
      if (hasPeriod) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Period);
      }
      {
        foreach(global::Sh.Settings.Restriction element in RestrictionsList) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      return size;
    }
    #endregion
    
    
    #region Lite runtime methods
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Passing true marks the type and the enabled flag as always set, while the period uses its
      // has flag.
      PrintField("type", true, type_, writer);
      PrintField("enabled", true, enabled_, writer);
      PrintField("period", hasPeriod, period_, writer);
      PrintField("restrictions", restrictions_, writer);
    }
    #endregion
    
  }
  
}
