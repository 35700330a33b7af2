/*
 * Holds one immutable equipment tier record and converts it to and from the protocol buffer wire
 * format. Instances come from one of two constructors. The value constructor wraps the caller's
 * lists in read-only collections and records which optional enums were supplied. The stream
 * constructor fills the same readonly fields one by one and then swaps any list left null for a
 * shared empty collection. WriteTo, CalcSerializedSize, Equals and PrintTo each walk the thirteen
 * fields in field-number order and use the three enum has-flags to decide whether those fields
 * count.
 */
#pragma warning disable 1591, 0612, 0618, 3021

using pb = global::Google.ProtocolBuffers;
using scom = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EquipmentTier : pb::GeneratedMessageLite<EquipmentTier> {
    /// <summary>
    /// Leaves the scalars at their defaults and points each of the four lists at a shared empty
    /// collection, so the Count-based members below never meet null.
    /// </summary>
    private EquipmentTier() {
      unitSkin_ = pb::ReadOnlyCollectionsCache.Get<string>();
      abilityRef_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AbilityRef>();
      startAttackSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
      resultAttackSounds_ = pb::ReadOnlyCollectionsCache.Get<string>();
    }

    /// <summary>
    /// Shared default instance with empty scalars and lists. Because the three enum arguments are
    /// non-null UNKNOWN values, the constructor sets their has-flags. This instance therefore
    /// reports HasWeaponRole, HasArmorType and HasWeaponSubRole as true, and WriteTo emits those
    /// fields.
    /// </summary>
    private static readonly EquipmentTier defaultInstance = new EquipmentTier(0, null, null, null, null, null, global::Sh.Settings.WeaponRole.UNKNOWN_ROLE, global::Sh.Settings.ArmorType.UNKNOWN_ARMOR_TYPE, null, null, null, null, global::Sh.Settings.WeaponSubRole.UNKNOWN);

    private readonly int id_;


    private readonly string tag_;


    private readonly string icon_;


    private readonly scom::ReadOnlyCollection<string> unitSkin_;


    private readonly scom::ReadOnlyCollection<global::Sh.Settings.AbilityRef> abilityRef_;


    private readonly string weaponAnimation_;


    /// <summary>
    /// Presence flag for weaponRole_: true only when a value was passed to the constructor or
    /// accepted from the stream. This lets a stored zero value be told apart from an absent field.
    /// </summary>
    private readonly bool hasWeaponRole;
    private readonly global::Sh.Settings.WeaponRole weaponRole_;


    /// <summary>
    /// Same presence rule as hasWeaponRole, for armorType_.
    /// </summary>
    private readonly bool hasArmorType;
    private readonly global::Sh.Settings.ArmorType armorType_;


    private readonly string name_;


    private readonly scom::ReadOnlyCollection<string> startAttackSounds_;


    private readonly scom::ReadOnlyCollection<string> resultAttackSounds_;


    private readonly string skinColor_;


    /// <summary>
    /// Same presence rule as hasWeaponRole, for weaponSubRole_.
    /// </summary>
    private readonly bool hasWeaponSubRole;
    private readonly global::Sh.Settings.WeaponSubRole weaponSubRole_;

    /// <summary>
    /// A null list becomes the shared empty collection. A non-null list is wrapped, not copied, by
    /// ReadOnlyCollection, so later changes to the caller's list show through this message. A null
    /// enum argument leaves that field at its default with its has-flag false.
    /// </summary>
    public EquipmentTier(int _id, string _tag, string _icon, scg::IList<string> _unitSkin, scg::IList<global::Sh.Settings.AbilityRef> _abilityRef, string _weaponAnimation, global::Sh.Settings.WeaponRole? _weaponRole, global::Sh.Settings.ArmorType? _armorType, string _name, scg::IList<string> _startAttackSounds, scg::IList<string> _resultAttackSounds, string _skinColor, global::Sh.Settings.WeaponSubRole? _weaponSubRole) {
      id_ = _id;
      tag_ = _tag;
      icon_ = _icon;
      unitSkin_ = null == _unitSkin ? pb::ReadOnlyCollectionsCache.Get<string>() : new scom::ReadOnlyCollection<string>(_unitSkin);
      abilityRef_ = null == _abilityRef ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AbilityRef>() : new scom::ReadOnlyCollection<global::Sh.Settings.AbilityRef>(_abilityRef);
      weaponAnimation_ = _weaponAnimation;
      if (_weaponRole != null) {
        weaponRole_ = _weaponRole.Value;
        hasWeaponRole = true;
      }
      if (_armorType != null) {
        armorType_ = _armorType.Value;
        hasArmorType = true;
      }
      name_ = _name;
      startAttackSounds_ = null == _startAttackSounds ? pb::ReadOnlyCollectionsCache.Get<string>() : new scom::ReadOnlyCollection<string>(_startAttackSounds);
      resultAttackSounds_ = null == _resultAttackSounds ? pb::ReadOnlyCollectionsCache.Get<string>() : new scom::ReadOnlyCollection<string>(_resultAttackSounds);
      skinColor_ = _skinColor;
      if (_weaponSubRole != null) {
        weaponSubRole_ = _weaponSubRole.Value;
        hasWeaponSubRole = true;
      }
    }
    /// <summary>
    /// Reads Item.Descriptor only to force Item's static constructor to run, which assigns the Ext
    /// fields of the entry types; the comparison result is discarded.
    /// </summary>
    static EquipmentTier() {
      object.ReferenceEquals(global::Sh.Settings.Item.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new EquipmentTier(input, extensionRegistry);
    }
    /// <summary>
    /// Reads tags until ReadTag reports no more. Each case label is the field number shifted left
    /// three bits plus the wire type. For example, 8 is field 1 as a varint (1&lt;&lt;3|0) and 18
    /// is field 2 length-delimited (2&lt;&lt;3|2). Tag 0 is rejected, and unlisted tags go to
    /// ParseUnknownField.
    /// </summary>
    public EquipmentTier(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes the enclosing group, so parsing of this message stops here.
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
            input.ReadString(out tag_);
            break;
          }
          case 26: {
            input.ReadString(out icon_);
            break;
          }
          // Field 4, length-delimited: 4<<3|2 = 34.
          case 34: {
            unitSkin_ = input.ReadStringArray(tag);
            break;
          }
          case 42: {
            abilityRef_ = input.ReadMessageArray<global::Sh.Settings.AbilityRef>(tag, global::Sh.Settings.AbilityRef.DefaultInstance, extensionRegistry);
            break;
          }
          case 50: {
            input.ReadString(out weaponAnimation_);
            break;
          }
          case 56: {
            // Field 7 as a varint (7<<3|0 = 56). The has-flag is set only when ReadEnum reports
            // success.
            if (input.ReadEnum(ref weaponRole_)) {
              hasWeaponRole = true;
            }
            break;
          }
          case 64: {
            if (input.ReadEnum(ref armorType_)) {
              hasArmorType = true;
            }
            break;
          }
          case 74: {
            input.ReadString(out name_);
            break;
          }
          case 82: {
            startAttackSounds_ = input.ReadStringArray(tag);
            break;
          }
          case 90: {
            resultAttackSounds_ = input.ReadStringArray(tag);
            break;
          }
          case 98: {
            input.ReadString(out skinColor_);
            break;
          }
          case 104: {
            // Field 13 as a varint (13<<3|0 = 104), using the same has-flag rule as field 7.
            if (input.ReadEnum(ref weaponSubRole_)) {
              hasWeaponSubRole = true;
            }
            break;
          }
        }
      }
      
      // This constructor does not pre-set the lists, so any list field absent from the stream is
      // still null here. Replacing it with the shared empty collection keeps Count in the
      // NullOrEmpty properties, CalcSerializedSize and Equals from failing.
      if (null == unitSkin_) { unitSkin_ = pb::ReadOnlyCollectionsCache.Get<string>(); }
      if (null == abilityRef_) { abilityRef_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AbilityRef>(); }
      if (null == startAttackSounds_) { startAttackSounds_ = pb::ReadOnlyCollectionsCache.Get<string>(); }
      if (null == resultAttackSounds_) { resultAttackSounds_ = pb::ReadOnlyCollectionsCache.Get<string>(); }
      input.CheckLastTagZero();
    }
    
    public static EquipmentTier DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EquipmentTier DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }
    
    public string Tag {
      get { return tag_; }
    }
    
    public string Icon {
      get { return icon_; }
    }
    
    /// <summary>
    /// Tests only Count, relying on the constructors having set the list to a collection.
    /// </summary>
    public bool UnitSkinNullOrEmpty {
      get { return unitSkin_.Count == 0; }
    }
    public scom::ReadOnlyCollection<string> UnitSkinList {
      get { return unitSkin_; }
    }
    
    public bool AbilityRefNullOrEmpty {
      get { return abilityRef_.Count == 0; }
    }
    public scom::ReadOnlyCollection<global::Sh.Settings.AbilityRef> AbilityRefList {
      get { return abilityRef_; }
    }
    
    public string WeaponAnimation {
      get { return weaponAnimation_; }
    }
    
    public bool HasWeaponRole {
      get { return hasWeaponRole; }
    }
    public global::Sh.Settings.WeaponRole WeaponRole {
      get { return weaponRole_; }
    }
    
    public bool HasArmorType {
      get { return hasArmorType; }
    }
    public global::Sh.Settings.ArmorType ArmorType {
      get { return armorType_; }
    }
    
    public string Name {
      get { return name_; }
    }
    
    public bool StartAttackSoundsNullOrEmpty {
      get { return startAttackSounds_.Count == 0; }
    }
    public scom::ReadOnlyCollection<string> StartAttackSoundsList {
      get { return startAttackSounds_; }
    }
    
    public bool ResultAttackSoundsNullOrEmpty {
      get { return resultAttackSounds_.Count == 0; }
    }
    public scom::ReadOnlyCollection<string> ResultAttackSoundsList {
      get { return resultAttackSounds_; }
    }
    
    public string SkinColor {
      get { return skinColor_; }
    }
    
    public bool HasWeaponSubRole {
      get { return hasWeaponSubRole; }
    }
    public global::Sh.Settings.WeaponSubRole WeaponSubRole {
      get { return weaponSubRole_; }
    }
    
    /// <summary>
    /// Writes fields in ascending field number. Fields 1, 2, 3, 6, 9 and 12 are written
    /// unconditionally. The four lists are written only when non-empty, and the three enums only
    /// when their has-flag is set, matching what CalcSerializedSize counts.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteString(2, tag_);
      output.WriteString(3, icon_);
      if (unitSkin_ != null && unitSkin_.Count > 0) {
        output.WriteStringArray(4, unitSkin_);
      }
      if (abilityRef_ != null && abilityRef_.Count > 0) {
        output.WriteMessageArray(5, abilityRef_);
      }
      output.WriteString(6, weaponAnimation_);
      if (hasWeaponRole) {
        output.WriteEnum(7, (int) weaponRole_, weaponRole_);
      }
      if (hasArmorType) {
        output.WriteEnum(8, (int) armorType_, armorType_);
      }
      output.WriteString(9, name_);
      if (startAttackSounds_ != null && startAttackSounds_.Count > 0) {
        output.WriteStringArray(10, startAttackSounds_);
      }
      if (resultAttackSounds_ != null && resultAttackSounds_.Count > 0) {
        output.WriteStringArray(11, resultAttackSounds_);
      }
      output.WriteString(12, skinColor_);
      if (hasWeaponSubRole) {
        output.WriteEnum(13, (int) weaponSubRole_, weaponSubRole_);
      }
    }
    
    /// <summary>
    /// Recomputed on every read; no size is cached.
    /// </summary>
    public override int SerializedSize {
      get {
              return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums the encoded size of each field WriteTo emits, using the same presence rules.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeStringSize(2, tag_);
      size += pb::CodedOutputStream.ComputeStringSize(3, icon_);
      {
        // Each repeated string costs its length-prefixed body plus a one-byte tag, because tag 34
        // fits in a single varint byte. For example, ["ab", "c"] has bodies of 3 and 2 bytes, so
        // dataSize is 5 and the total added is 5 + 2 = 7.
        int dataSize = 0;
        foreach (string element in UnitSkinList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        size += 1 * unitSkin_.Count;
      }
      // Unlike the string loops, ComputeMessageSize already includes each element's tag and length
      // prefix.
      if (abilityRef_ != null) {
        foreach (global::Sh.Settings.AbilityRef element in abilityRef_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      size += pb::CodedOutputStream.ComputeStringSize(6, weaponAnimation_);
      if (hasWeaponRole) {
        size += pb::CodedOutputStream.ComputeEnumSize(7, (int) WeaponRole);
      }
      if (hasArmorType) {
        size += pb::CodedOutputStream.ComputeEnumSize(8, (int) ArmorType);
      }
      size += pb::CodedOutputStream.ComputeStringSize(9, name_);
      {
        int dataSize = 0;
        foreach (string element in StartAttackSoundsList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        // Field 10's tag (82), like field 11's tag (90) below, is under 128, so each element again
        // adds exactly one tag byte.
        size += 1 * startAttackSounds_.Count;
      }
      {
        int dataSize = 0;
        foreach (string element in ResultAttackSoundsList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        size += 1 * resultAttackSounds_.Count;
      }
      size += pb::CodedOutputStream.ComputeStringSize(12, skinColor_);
      if (hasWeaponSubRole) {
        size += pb::CodedOutputStream.ComputeEnumSize(13, (int) WeaponSubRole);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares field by field in field-number order; strings use ==, so they compare by value and
    /// two nulls are equal. Each list loop runs only while ret is still true, which means the
    /// counts just compared match and index i stays in range for the other list.
    /// </summary>
    public override bool Equals(object obj) {
      EquipmentTier other = obj as EquipmentTier;
      if (other == null)
        return false;
      bool ret = true;
      ret &= id_ == other.id_;
      ret &= tag_ == other.tag_;
      ret &= icon_ == other.icon_;
      ret &= unitSkin_.Count == other.unitSkin_.Count;
      if (ret) {
        for (int i = 0; i < unitSkin_.Count; i++) {
          ret &= unitSkin_[i] == other.unitSkin_[i];
        }
      }
      ret &= abilityRef_.Count == other.abilityRef_.Count;
      if (ret) {
        for (int i = 0; i < abilityRef_.Count; i++) {
          ret &= abilityRef_[i].Equals(other.abilityRef_[i]);
        }
      }
      ret &= weaponAnimation_ == other.weaponAnimation_;
      // Both has-flags must match, and the enum values are compared only when this instance has
      // the field. Two instances lacking weaponRole are therefore equal whatever values they
      // store.
      ret &= hasWeaponRole == other.hasWeaponRole;
      if (hasWeaponRole) {
        ret &= weaponRole_.Equals(other.weaponRole_);
      }
      ret &= hasArmorType == other.hasArmorType;
      if (hasArmorType) {
        ret &= armorType_.Equals(other.armorType_);
      }
      ret &= name_ == other.name_;
      ret &= startAttackSounds_.Count == other.startAttackSounds_.Count;
      if (ret) {
        for (int i = 0; i < startAttackSounds_.Count; i++) {
          ret &= startAttackSounds_[i] == other.startAttackSounds_[i];
        }
      }
      ret &= resultAttackSounds_.Count == other.resultAttackSounds_.Count;
      if (ret) {
        for (int i = 0; i < resultAttackSounds_.Count; i++) {
          ret &= resultAttackSounds_[i] == other.resultAttackSounds_[i];
        }
      }
      ret &= skinColor_ == other.skinColor_;
      ret &= hasWeaponSubRole == other.hasWeaponSubRole;
      if (hasWeaponSubRole) {
        ret &= weaponSubRole_.Equals(other.weaponSubRole_);
      }
      return ret;
    }
    
    /// <summary>
    /// Scalar fields pass true as their presence flag, so they are always printed. Enums pass their
    /// has-flag, and lists use the overload that takes the collection itself.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("tag", true, tag_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("unitSkin", unitSkin_, writer);
      PrintField("abilityRef", abilityRef_, writer);
      PrintField("weaponAnimation", true, weaponAnimation_, writer);
      PrintField("weaponRole", hasWeaponRole, weaponRole_, writer);
      PrintField("armorType", hasArmorType, armorType_, writer);
      PrintField("name", true, name_, writer);
      PrintField("startAttackSounds", startAttackSounds_, writer);
      PrintField("resultAttackSounds", resultAttackSounds_, writer);
      PrintField("skinColor", true, skinColor_, writer);
      PrintField("weaponSubRole", hasWeaponSubRole, weaponSubRole_, writer);
    }
  }
  
  #endregion
  
}
