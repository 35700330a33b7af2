/*
 * Defines four immutable protobuf-lite messages: a group (id and NameLid), an item record, that
 * item's obtain rules, and a source group. Each message can be built from explicit constructor
 * values or parsed tag by tag from an ICodedInputStream. It is written back with WriteTo, whose
 * bytes CalcSerializedSize must count exactly. CustomizeCastleItemInfo nests
 * CustomizeCastleItemObtainRules, which in turn nests a Resources message. Presence is tracked by
 * null for nested messages and by bool flags for optional ints and enums, and each type's static
 * constructor first touches CustomizeCastle.Descriptor.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  /// <summary>
  /// Both fields are treated as always present: WriteTo, CalcSerializedSize and PrintTo include id
  /// and NameLid with no presence check, even when they hold 0 or null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CustomizeCastleGroup : pb::GeneratedMessageLite<CustomizeCastleGroup> {
    private CustomizeCastleGroup() {}
    /// <summary>
    /// Shared default built with id 0 and a null NameLid; DefaultInstance and
    /// DefaultInstanceForType both hand back this one object rather than a new one.
    /// </summary>
    private static readonly CustomizeCastleGroup defaultInstance = new CustomizeCastleGroup(0, null);
    static CustomizeCastleGroup() {
      // Reading the static Descriptor field makes the runtime initialize the CustomizeCastle type
      // before this message type is used; the comparison result itself is thrown away.
      object.ReferenceEquals(global::Sh.Settings.CustomizeCastle.Descriptor, null);
    }

    private readonly int id_;

    private readonly string nameLid_;

    #region Constructors
    public CustomizeCastleGroup(
      int _id,
      string _nameLid    ) {
      id_ = _id;
      nameLid_ = _nameLid;
    }
    /// <summary>
    /// A tag is (field number &lt;&lt; 3) | wire type, so 8 is field 1 as a varint (1&lt;&lt;3|0)
    /// and 18 is field 2 length-delimited (2&lt;&lt;3|2). Fields missing from the stream keep 0 or
    /// null, and a field number seen twice overwrites the earlier value.
    /// </summary>
    public CustomizeCastleGroup(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch (tag) {
          case 0: {
            // Field numbers start at 1, so a zero tag can never be a legal key and the whole
            // message is rejected with an exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it was read as a group inside an enclosing
            // one, so the constructor stops reading fields and returns early.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              
              return;
            }
            // Tags with no case here are passed to ParseUnknownField instead of failing, so
            // streams carrying extra field numbers still parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            input.ReadString(out nameLid_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CustomizeCastleGroup(input, extensionRegistry);
    }
    #endregion

    public static CustomizeCastleGroup DefaultInstance {
      get { return defaultInstance; }
    }

    public override CustomizeCastleGroup DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int Id {
      get { return id_; }
    }

    public string NameLid {
      get { return nameLid_; }
    }
    /// <summary>
    /// Fields go out in field-number order; any field added here needs a matching term in
    /// CalcSerializedSize or SerializedSize will disagree with the bytes written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // CustomizeCastleGroup
      output.WriteInt32(1, id_);
      output.WriteString(2, nameLid_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      // CustomizeCastleGroup
      int size = 0;
      // Example: id 5 costs one tag byte plus one varint byte, giving 2; a negative id is
      // sign-extended to a 10-byte varint, giving 11.
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      // Counts the tag, the length prefix and the UTF-8 bytes; for "abc" that is 1 + 1 + 3 = 5.
      size += pb::CodedOutputStream.ComputeStringSize(2, nameLid_);
      return size;
    }
    /// <summary>
    /// A constant hash stays consistent with Equals whatever the fields hold, because equal objects
    /// always get the same value.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      CustomizeCastleGroup other = obj as CustomizeCastleGroup;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      // String != compares contents, so two instances whose NameLid values are both null count as
      // equal.
      if (nameLid_ != other.nameLid_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("nameLid", true, nameLid_, writer);
    }
  }
  
  /// <summary>
  /// An item with an id, an optional nested ObtainRules, optional GroupId and FlagType, ten name
  /// strings and an ordered list of CustomizeInteraction values. Only the nested message, the two
  /// flagged fields and an empty list are ever left out when writing.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CustomizeCastleItemInfo : pb::GeneratedMessageLite<CustomizeCastleItemInfo> {
    /// <summary>
    /// Even this constructor installs the cached empty read-only list, so interactions_ is not null
    /// after any of the constructors.
    /// </summary>
    private CustomizeCastleItemInfo() {
      interactions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CustomizeInteraction>();
    }
    /// <summary>
    /// Because 0 and DEFAULT_FLAG are passed as non-null nullable values, the default instance
    /// reports HasGroupId and HasFlagType as true. HasObtainRules is false and InteractionsList is
    /// empty.
    /// </summary>
    private static readonly CustomizeCastleItemInfo defaultInstance = new CustomizeCastleItemInfo(0, null, 0, global::Sh.Settings.CustomizeFlagType.DEFAULT_FLAG, null, null, null, null, null, null, null, null, null, null, null);
    static CustomizeCastleItemInfo() {
      object.ReferenceEquals(global::Sh.Settings.CustomizeCastle.Descriptor, null);
    }
    
    private readonly int id_;
    
    private readonly global::Sh.Settings.CustomizeCastleItemObtainRules obtainRules_;
    
    
    /// <summary>
    /// The flag separates an explicit GroupId of 0 from an absent one; in both cases groupId_ holds
    /// 0 and GroupId returns it.
    /// </summary>
    private readonly bool hasGroupId;
    private readonly int groupId_;
    
    private readonly bool hasFlagType;
    private readonly global::Sh.Settings.CustomizeFlagType flagType_;
    
    private readonly string iconName_;
    
    private readonly string meshName_;
    
    private readonly string textureName_;
    
    private readonly string prefabName_;
    
    private readonly string battlePrefabName_;
    
    private readonly string mainSound_;
    
    private readonly string skySound_;
    
    private readonly string waterfallSound_;
    
    private readonly string backgroundSound_;
    
    private readonly string badgeIcon_;
    
    /// <summary>
    /// Must stay non-null: InteractionsNullOrEmpty, WriteTo, CalcSerializedSize and Equals all read
    /// Count with no null check.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.CustomizeInteraction> interactions_;
    #region Constructors
    public CustomizeCastleItemInfo(
      int _id,
      global::Sh.Settings.CustomizeCastleItemObtainRules _obtainRules,
      int? _groupId,
      global::Sh.Settings.CustomizeFlagType? _flagType,
      string _iconName,
      string _meshName,
      string _textureName,
      string _prefabName,
      string _battlePrefabName,
      string _mainSound,
      string _skySound,
      string _waterfallSound,
      string _backgroundSound,
      string _badgeIcon,
      scg::IList<global::Sh.Settings.CustomizeInteraction> _interactions    ) {
      id_ = _id;
      obtainRules_ = _obtainRules;
      // Passing null leaves groupId_ at 0 with hasGroupId false; passing 0 stores 0 and sets
      // hasGroupId true.
      if (_groupId != null) {
        groupId_ = _groupId.Value;
        hasGroupId = true;
      }
      if (_flagType != null) {
        flagType_ = _flagType.Value;
        hasFlagType = true;
      }
      iconName_ = _iconName;
      meshName_ = _meshName;
      textureName_ = _textureName;
      prefabName_ = _prefabName;
      battlePrefabName_ = _battlePrefabName;
      mainSound_ = _mainSound;
      skySound_ = _skySound;
      waterfallSound_ = _waterfallSound;
      backgroundSound_ = _backgroundSound;
      badgeIcon_ = _badgeIcon;
      // ReadOnlyCollection wraps the caller's list instead of copying it, so later changes the
      // caller makes to _interactions show through InteractionsList.
      interactions_ = _interactions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CustomizeInteraction>() : new sco::ReadOnlyCollection<global::Sh.Settings.CustomizeInteraction>(_interactions);
    }
    /// <summary>
    /// Tags 24 and 32 are fields 3 and 4 as varints. Tags 42 through 114 are fields 5 to 14
    /// length-delimited: 5&lt;&lt;3|2 = 42 and 14&lt;&lt;3|2 = 114.
    /// </summary>
    public CustomizeCastleItemInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            // Each field-2 occurrence assigns a freshly parsed message, read with the ObtainRules
            // default instance as its template, rather than merging into an earlier one.
            obtainRules_ = input.ReadMessage<global::Sh.Settings.CustomizeCastleItemObtainRules>(global::Sh.Settings.CustomizeCastleItemObtainRules.DefaultInstance, extensionRegistry);
            break;
          }
          case 24: {
            // Presence comes from ReadInt32's return value rather than from the number read, so a
            // 0 on the wire is kept apart from absence.
            hasGroupId = input.ReadInt32(out groupId_);
            break;
          }
          case 32: {
            // hasFlagType becomes true only when ReadEnum returns true; otherwise presence is left
            // as it was.
            if(input.ReadEnum<global::Sh.Settings.CustomizeFlagType>(ref flagType_)) {
              hasFlagType = true;
            }
            break;
          }
          case 42: {
            input.ReadString(out iconName_);
            break;
          }
          case 50: {
            input.ReadString(out meshName_);
            break;
          }
          case 58: {
            input.ReadString(out textureName_);
            break;
          }
          case 66: {
            input.ReadString(out prefabName_);
            break;
          }
          case 74: {
            input.ReadString(out battlePrefabName_);
            break;
          }
          case 82: {
            input.ReadString(out mainSound_);
            break;
          }
          case 90: {
            input.ReadString(out skySound_);
            break;
          }
          case 98: {
            input.ReadString(out waterfallSound_);
            break;
          }
          case 106: {
            input.ReadString(out backgroundSound_);
            break;
          }
          case 114: {
            input.ReadString(out badgeIcon_);
            break;
          }
          // Field 15 arrives either as tag 122 (15<<3|2, length-delimited) or as tag 120 (15<<3|0,
          // a single varint). Both forms go to ReadEnumArray together with the tag.
          case 122:
          case 120: {
            interactions_ = input.ReadEnumArray<global::Sh.Settings.CustomizeInteraction>(tag);
            break;
          }
        }
      }

      // If field 15 never appeared, interactions_ is still null at this point; putting in the
      // cached empty list keeps the non-null rule.
      if (interactions_ == null) {
        interactions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CustomizeInteraction>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CustomizeCastleItemInfo(input, extensionRegistry);
    }
    #endregion

    public static CustomizeCastleItemInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override CustomizeCastleItemInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int Id {
      get { return id_; }
    }
    
    /// <summary>
    /// The nested message has no separate flag, so presence simply means obtainRules_ is non-null.
    /// </summary>
    public bool HasObtainRules {
      get { return obtainRules_ != null; }
    }
    public global::Sh.Settings.CustomizeCastleItemObtainRules ObtainRules {
      get { return obtainRules_; }
    }
    
    public bool HasGroupId {
      get { return hasGroupId; }
    }
    public int GroupId {
      get { return groupId_; }
    }
    
    public bool HasFlagType {
      get { return hasFlagType; }
    }
    public global::Sh.Settings.CustomizeFlagType FlagType {
      get { return flagType_; }
    }
    
    public string IconName {
      get { return iconName_; }
    }
    
    public string MeshName {
      get { return meshName_; }
    }
    
    public string TextureName {
      get { return textureName_; }
    }
    
    public string PrefabName {
      get { return prefabName_; }
    }
    
    public string BattlePrefabName {
      get { return battlePrefabName_; }
    }
    
    public string MainSound {
      get { return mainSound_; }
    }
    
    public string SkySound {
      get { return skySound_; }
    }
    
    public string WaterfallSound {
      get { return waterfallSound_; }
    }
    
    public string BackgroundSound {
      get { return backgroundSound_; }
    }
    
    public string BadgeIcon {
      get { return badgeIcon_; }
    }
    
    public bool InteractionsNullOrEmpty {
      get { return interactions_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.CustomizeInteraction> InteractionsList {
      get { return interactions_; }
    }
    /// <summary>
    /// Writes fields 1 to 15 in order. Fields 2 to 4 are skipped when absent and the interaction
    /// list is skipped when empty; the id and all ten strings are always written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // CustomizeCastleItemInfo
      output.WriteInt32(1, id_);
      if (obtainRules_ != null) {
        output.WriteMessage(2, obtainRules_);
      }
      if (hasGroupId) {
        output.WriteInt32(3, groupId_);
      }
      if (hasFlagType) {
        output.WriteEnum(4, (int) flagType_, flagType_);
      }
      output.WriteString(5, iconName_);
      output.WriteString(6, meshName_);
      output.WriteString(7, textureName_);
      output.WriteString(8, prefabName_);
      output.WriteString(9, battlePrefabName_);
      output.WriteString(10, mainSound_);
      output.WriteString(11, skySound_);
      output.WriteString(12, waterfallSound_);
      output.WriteString(13, backgroundSound_);
      output.WriteString(14, badgeIcon_);
      if (interactions_.Count > 0) {
        output.WriteEnumArray(15, interactions_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each term mirrors one write in WriteTo, including the same presence checks, so the two
    /// methods must change together.
    /// </summary>
    private int CalcSerializedSize() {
      // CustomizeCastleItemInfo
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      if (obtainRules_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, obtainRules_);
      }
      if (hasGroupId) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, groupId_);
      }
      if (hasFlagType) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) FlagType);
      }
      size += pb::CodedOutputStream.ComputeStringSize(5, iconName_);
      size += pb::CodedOutputStream.ComputeStringSize(6, meshName_);
      size += pb::CodedOutputStream.ComputeStringSize(7, textureName_);
      size += pb::CodedOutputStream.ComputeStringSize(8, prefabName_);
      size += pb::CodedOutputStream.ComputeStringSize(9, battlePrefabName_);
      size += pb::CodedOutputStream.ComputeStringSize(10, mainSound_);
      size += pb::CodedOutputStream.ComputeStringSize(11, skySound_);
      size += pb::CodedOutputStream.ComputeStringSize(12, waterfallSound_);
      size += pb::CodedOutputStream.ComputeStringSize(13, backgroundSound_);
      size += pb::CodedOutputStream.ComputeStringSize(14, badgeIcon_);
      {
        // Adds the varint size of each element, then one byte per element for the 120 tag, which
        // fits in a single byte. Example: elements with numeric values 1 and 2 give 2 + 2 = 4; an
        // empty list adds nothing, just as WriteTo writes nothing.
        int dataSize = 0;
        if (interactions_.Count > 0) {
          foreach (global::Sh.Settings.CustomizeInteraction element in interactions_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += interactions_.Count;
        }
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Each optional field compares its presence flag first and its value only when present, so two
    /// items that both lack GroupId are equal whatever groupId_ holds.
    /// </summary>
    public override bool Equals(object obj) {
      CustomizeCastleItemInfo other = obj as CustomizeCastleItemInfo;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      // Null against non-null is unequal. Otherwise ObtainRules.Equals decides, and its `as` cast
      // makes a null other return false.
      if (obtainRules_ == null && other.obtainRules_ != null || obtainRules_ != null && !obtainRules_.Equals(other.obtainRules_)) return false;
      if (hasGroupId != other.hasGroupId) return false;
      if (hasGroupId && !groupId_.Equals(other.groupId_)) return false;
      if (hasFlagType != other.hasFlagType) return false;
      if (hasFlagType && !flagType_.Equals(other.flagType_)) return false;
      if (iconName_ != other.iconName_) return false;
      if (meshName_ != other.meshName_) return false;
      if (textureName_ != other.textureName_) return false;
      if (prefabName_ != other.prefabName_) return false;
      if (battlePrefabName_ != other.battlePrefabName_) return false;
      if (mainSound_ != other.mainSound_) return false;
      if (skySound_ != other.skySound_) return false;
      if (waterfallSound_ != other.waterfallSound_) return false;
      if (backgroundSound_ != other.backgroundSound_) return false;
      if (badgeIcon_ != other.badgeIcon_) return false;
      // The lists must match in length and element by element in order, so [A, B] and [B, A] are
      // unequal.
      if(interactions_.Count != other.interactions_.Count) return false;
      for (int i = 0; i < interactions_.Count; i++) {
        if (!interactions_[i].Equals(other.interactions_[i])) return false;
      }
      return true;
    }

    /// <summary>
    /// PrintField's second argument is the presence test, so absent obtainRules, groupId and
    /// flagType are printed as not present; interactions uses the list form.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("obtainRules", obtainRules_ != null, obtainRules_, writer);
      PrintField("groupId", hasGroupId, groupId_, writer);
      PrintField("flagType", hasFlagType, flagType_, writer);
      PrintField("iconName", true, iconName_, writer);
      PrintField("meshName", true, meshName_, writer);
      PrintField("textureName", true, textureName_, writer);
      PrintField("prefabName", true, prefabName_, writer);
      PrintField("battlePrefabName", true, battlePrefabName_, writer);
      PrintField("mainSound", true, mainSound_, writer);
      PrintField("skySound", true, skySound_, writer);
      PrintField("waterfallSound", true, waterfallSound_, writer);
      PrintField("backgroundSound", true, backgroundSound_, writer);
      PrintField("badgeIcon", true, badgeIcon_, writer);
      PrintField("interactions", interactions_, writer);
    }
  }
  
  /// <summary>
  /// Holds an optional Resources price (null when absent) and an optional source group id with a
  /// flag. Nothing here is written unconditionally, so an instance with neither field serializes to
  /// zero bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CustomizeCastleItemObtainRules : pb::GeneratedMessageLite<CustomizeCastleItemObtainRules> {
    /// <summary>
    /// Passing 0 as sourceGroupId makes the default instance report HasSourceGroupId true and
    /// HasUnlockPrice false.
    /// </summary>
    private static readonly CustomizeCastleItemObtainRules defaultInstance = new CustomizeCastleItemObtainRules(null, 0);
    static CustomizeCastleItemObtainRules() {
      object.ReferenceEquals(global::Sh.Settings.CustomizeCastle.Descriptor, null);
    }
    
    private readonly global::Sh.Settings.Resources unlockPrice_;
    
    private readonly bool hasSourceGroupId;
    private readonly int sourceGroupId_;
    #region Constructors
    public CustomizeCastleItemObtainRules(
      global::Sh.Settings.Resources _unlockPrice,
      int? _sourceGroupId    ) {
      unlockPrice_ = _unlockPrice;
      if (_sourceGroupId != null) {
        sourceGroupId_ = _sourceGroupId.Value;
        hasSourceGroupId = true;
      }
    }
    /// <summary>
    /// Tag 10 is field 1 length-delimited (1&lt;&lt;3|2), carrying a Resources message; tag 16 is
    /// field 2 as a varint (2&lt;&lt;3|0).
    /// </summary>
    public CustomizeCastleItemObtainRules(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            unlockPrice_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            // As with GroupId, presence is ReadInt32's return value, so a source group id of 0
            // read from the stream is still present.
            hasSourceGroupId = input.ReadInt32(out sourceGroupId_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CustomizeCastleItemObtainRules(input, extensionRegistry);
    }
    #endregion

    public static CustomizeCastleItemObtainRules DefaultInstance {
      get { return defaultInstance; }
    }

    public override CustomizeCastleItemObtainRules DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public bool HasUnlockPrice {
      get { return unlockPrice_ != null; }
    }
    public global::Sh.Settings.Resources UnlockPrice {
      get { return unlockPrice_; }
    }
    
    public bool HasSourceGroupId {
      get { return hasSourceGroupId; }
    }
    public int SourceGroupId {
      get { return sourceGroupId_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // CustomizeCastleItemObtainRules
      if (unlockPrice_ != null) {
        output.WriteMessage(1, unlockPrice_);
      }
      if (hasSourceGroupId) {
        output.WriteInt32(2, sourceGroupId_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Example: no price and SourceGroupId 3 give one tag byte plus one varint byte, 2 in total.
    /// </summary>
    private int CalcSerializedSize() {
      // CustomizeCastleItemObtainRules
      int size = 0;
      if (unlockPrice_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, unlockPrice_);
      }
      if (hasSourceGroupId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, sourceGroupId_);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      CustomizeCastleItemObtainRules other = obj as CustomizeCastleItemObtainRules;
      if (other == null) return false;
      // A null price on only one side makes the instances unequal; two null prices compare equal.
      if (unlockPrice_ == null && other.unlockPrice_ != null || unlockPrice_ != null && !unlockPrice_.Equals(other.unlockPrice_)) return false;
      if (hasSourceGroupId != other.hasSourceGroupId) return false;
      if (hasSourceGroupId && !sourceGroupId_.Equals(other.sourceGroupId_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unlockPrice", unlockPrice_ != null, unlockPrice_, writer);
      PrintField("sourceGroupId", hasSourceGroupId, sourceGroupId_, writer);
    }
  }
  
  /// <summary>
  /// Holds an id, a source type enum, a source id and a description string. All four are treated as
  /// always present: written, sized and printed with no presence checks.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CustomizeSourceGroup : pb::GeneratedMessageLite<CustomizeSourceGroup> {
    private CustomizeSourceGroup() {}
    private static readonly CustomizeSourceGroup defaultInstance = new CustomizeSourceGroup(0, global::Sh.Settings.CustomizeSourceType.CUSTOMIZE_SOURCE_LOTTERY, 0, null);
    static CustomizeSourceGroup() {
      object.ReferenceEquals(global::Sh.Settings.CustomizeCastle.Descriptor, null);
    }
    
    private readonly int id_;
    
    /// <summary>
    /// Field initializers run in the stream constructor too, so when tag 16 never appears
    /// SourceType stays CUSTOMIZE_SOURCE_LOTTERY rather than default(CustomizeSourceType).
    /// </summary>
    private readonly global::Sh.Settings.CustomizeSourceType sourceType_ = global::Sh.Settings.CustomizeSourceType.CUSTOMIZE_SOURCE_LOTTERY;
    
    private readonly int sourceId_;
    
    private readonly string descriptionLid_;
    #region Constructors
    public CustomizeSourceGroup(
      int _id,
      global::Sh.Settings.CustomizeSourceType _sourceType,
      int _sourceId,
      string _descriptionLid    ) {
      id_ = _id;
      sourceType_ = _sourceType;
      sourceId_ = _sourceId;
      descriptionLid_ = _descriptionLid;
    }
    /// <summary>
    /// Tags 8, 16 and 24 are fields 1 to 3 as varints; tag 34 is field 4 length-delimited
    /// (4&lt;&lt;3|2).
    /// </summary>
    public CustomizeSourceGroup(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            // ReadEnum's return value is ignored here, so SourceType records no presence and is
            // written unconditionally.
            input.ReadEnum<global::Sh.Settings.CustomizeSourceType>(ref sourceType_);
            break;
          }
          case 24: {
            input.ReadInt32(out sourceId_);
            break;
          }
          case 34: {
            input.ReadString(out descriptionLid_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CustomizeSourceGroup(input, extensionRegistry);
    }
    #endregion

    public static CustomizeSourceGroup DefaultInstance {
      get { return defaultInstance; }
    }

    public override CustomizeSourceGroup DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int Id {
      get { return id_; }
    }
    
    public global::Sh.Settings.CustomizeSourceType SourceType {
      get { return sourceType_; }
    }
    
    public int SourceId {
      get { return sourceId_; }
    }
    
    public string DescriptionLid {
      get { return descriptionLid_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // CustomizeSourceGroup
      output.WriteInt32(1, id_);
      output.WriteEnum(2, (int) sourceType_, sourceType_);
      output.WriteInt32(3, sourceId_);
      output.WriteString(4, descriptionLid_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      // CustomizeSourceGroup
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      // Sizes the enum by its int value; a value below 128 costs one tag byte plus one varint
      // byte, 2 in total.
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) SourceType);
      size += pb::CodedOutputStream.ComputeInt32Size(3, sourceId_);
      size += pb::CodedOutputStream.ComputeStringSize(4, descriptionLid_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      CustomizeSourceGroup other = obj as CustomizeSourceGroup;
      if (other == null) return false;
      // Compares all four fields, with no presence flags, because every field counts as always
      // present.
      if (id_ != other.id_) return false;
      if (sourceType_ != other.sourceType_) return false;
      if (sourceId_ != other.sourceId_) return false;
      if (descriptionLid_ != other.descriptionLid_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("sourceType", true, sourceType_, writer);
      PrintField("sourceId", true, sourceId_, writer);
      PrintField("descriptionLid", true, descriptionLid_, writer);
    }
  }

  #endregion
}
