/*
 * Defines four read-only settings messages in the Google.ProtocolBuffers lite format: a
 * constellation holds a list of items, each item holds a list of per-level entries, and each level
 * may point to an effect. An instance is built either from constructor arguments or by parsing a
 * coded stream tag by tag; after that, callers only have getters. WriteTo writes the fields back
 * in field-number order, and SerializedSize adds up the same fields each time it is read. A parent
 * reads a nested message by passing that type's static DefaultInstance to the stream.
 * ConstellationItem and ConstellationEffect also carry extensions, which count in size, writing,
 * equality and printing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Top-level message: scalar fields 1, 2, 4, 8 and 9, a repeated ConstellationItem field 3, and
  /// nested messages 5 to 7 that stay null when absent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Constellation : pb::GeneratedMessageLite<Constellation> {
    /// <summary>
    /// Set once by the static constructor with zero and null fields. It is returned by both
    /// DefaultInstance and DefaultInstanceForType.
    /// </summary>
    private static readonly Constellation defaultInstance;
    private int id_;
    private string name_;
    /// <summary>
    /// Field initializers also run before the parsing constructor's body, so a stream without field
    /// 3 starts from this empty collection rather than null.
    /// </summary>
    private pbc::ReadOnlyCollection<global::Sh.Settings.ConstellationItem> items_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ConstellationItem>();
    private global::Sh.Settings.IntColor textColor_;
    private global::Sh.Settings.IntColor backgroundColor_;
    private global::Sh.Settings.ConstellationMapView mapView_;
    private string resourceDescription_;
    private string classIconId_;
    /// <summary>
    /// A stream that omits field 4 leaves this MANA value in place, because ReadEnum is only
    /// reached for tag 32.
    /// </summary>
    private global::Sh.Settings.ResourceType tokenResourceType_ = global::Sh.Settings.ResourceType.MANA;

    /// <summary>
    /// Argument order differs from field numbers: the token resource type comes third and the item
    /// list last. Callers must match parameters by name or position, not by field number.
    /// </summary>
    public Constellation(int _id, string _name, global::Sh.Settings.ResourceType _tokenResourceType, global::Sh.Settings.IntColor _textColor, global::Sh.Settings.IntColor _backgroundColor, global::Sh.Settings.ConstellationMapView _mapView, string _resourceDescription, string _classIconId, scg::IList<global::Sh.Settings.ConstellationItem> _items) {
      id_ = _id;
      name_ = _name;
      // ReadOnlyCollection wraps the given list without copying it, so later changes to the
      // caller's list show through ItemsList. A null list becomes the cached empty collection,
      // which keeps ItemsNullOrEmpty from dereferencing null.
      items_ = _items == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ConstellationItem>() : new pbc::ReadOnlyCollection<global::Sh.Settings.ConstellationItem>(_items);
      tokenResourceType_ = _tokenResourceType;
      textColor_ = _textColor;
      backgroundColor_ = _backgroundColor;
      mapView_ = _mapView;
      resourceDescription_ = _resourceDescription;
      classIconId_ = _classIconId;
    }

    static Constellation() {
      defaultInstance = new Constellation(0, null, global::Sh.Settings.ResourceType.MANA, null, null, null, null, null, null);
      // The comparison result is discarded. Evaluating Hero.Descriptor runs that class's static
      // initialization before any Constellation is used.
      object.ReferenceEquals(global::Sh.Settings.Proto.Hero.Descriptor, null);
    }

    /// <summary>
    /// Lets any instance, DefaultInstance in practice, act as a prototype that parses a fresh
    /// message from the stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Constellation(input, extensionRegistry);
    }

    private Constellation() { }

    /// <summary>
    /// Reads tags until the stream reports none. Each tag packs field number and wire type as
    /// (field &lt;&lt; 3) | type, and the switch maps each known tag onto its field.
    /// </summary>
    public Constellation(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 never encodes a valid field, so parsing stops with an exception rather than
          // looping on bad data.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early when it is embedded as a group. The return
            // skips the null fallback for items_ further down.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags this class does not know, including a known field number sent with another wire
            // type, go to the base class rather than failing.
            ParseUnknownField(input, extensionRegistry, tag);
            continue;
          }
          // Tag 8 is field 1 with varint wire type 0: (1 << 3) | 0. A repeated tag simply
          // overwrites id_, so the last value read wins.
          case 8: {
            input.ReadInt32(out id_);
            continue;
          }
          // Tag 18 is field 2 with wire type 2 (length-delimited): (2 << 3) | 2 = 18.
          case 18: {
            input.ReadString(out name_);
            continue;
          }
          // Tag 26 is field 3, length-delimited. The result of ReadMessageArray replaces items_
          // outright instead of appending to it.
          case 26: {
            items_ = input.ReadMessageArray(tag, global::Sh.Settings.ConstellationItem.DefaultInstance, extensionRegistry);
            continue;
          }
          // ReadEnum receives the field by ref, so the current value, MANA unless set earlier, is
          // what stays if the read does not assign.
          case 32: {
            input.ReadEnum(ref tokenResourceType_);
            continue;
          }
          // Tags 42, 50 and 58 are fields 5, 6 and 7, each read as a nested message from the
          // type's DefaultInstance. A field that never arrives stays null.
          case 42: {
            textColor_ = input.ReadMessage(global::Sh.Settings.IntColor.DefaultInstance, extensionRegistry);
            continue;
          }
          case 50: {
            backgroundColor_ = input.ReadMessage(global::Sh.Settings.IntColor.DefaultInstance, extensionRegistry);
            continue;
          }
          case 58: {
            mapView_ = input.ReadMessage(global::Sh.Settings.ConstellationMapView.DefaultInstance, extensionRegistry);
            continue;
          }
          case 66: {
            input.ReadString(out resourceDescription_);
            continue;
          }
          case 74: {
            input.ReadString(out classIconId_);
            continue;
          }
        }
      }
      // Restores the empty-collection value when the array read produced null, so ItemsList and
      // ItemsNullOrEmpty do not see null after a normal end of input.
      if (items_ == null) {
        items_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ConstellationItem>();
      }
      input.CheckLastTagZero();
    }

    public override global::Sh.Settings.Constellation DefaultInstanceForType { get { return defaultInstance; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static Constellation DefaultInstance { get { return defaultInstance; } }

    public int Id { get { return id_; } }

    public string Name { get { return name_; } }


    /// <summary>
    /// Despite its name, this checks only Count. It relies on items_ being non-null, which the
    /// constructors set up.
    /// </summary>
    public bool ItemsNullOrEmpty { get { return items_.Count == 0; } }
    public pbc::ReadOnlyCollection<global::Sh.Settings.ConstellationItem> ItemsList { get { return items_; } }

    public global::Sh.Settings.ResourceType TokenResourceType { get { return tokenResourceType_; } }

    public global::Sh.Settings.IntColor TextColor { get { return textColor_; } }

    public global::Sh.Settings.IntColor BackgroundColor { get { return backgroundColor_; } }

    public global::Sh.Settings.ConstellationMapView MapView { get { return mapView_; } }

    public string ResourceDescription { get { return resourceDescription_; } }

    public string ClassIconId { get { return classIconId_; } }

    /// <summary>
    /// Writes fields 1 to 9 in ascending order. Scalars and strings are written unconditionally,
    /// while the list and nested messages are skipped when empty or null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteString(2, name_);
      // An empty list writes nothing, so parsing it back leaves the default empty collection and
      // Equals still matches.
      if ((items_ != null) && (items_.Count > 0)) {
        output.WriteMessageArray(3, items_);
      }
      // Writes the numeric value of the enum as a varint under field 4.
      output.WriteEnum(4, (int) tokenResourceType_, tokenResourceType_);
      if (textColor_ != null) {
        output.WriteMessage(5, textColor_);
      }
      if (backgroundColor_ != null) {
        output.WriteMessage(6, backgroundColor_);
      }
      if (mapView_ != null) {
        output.WriteMessage(7, mapView_);
      }
      output.WriteString(8, resourceDescription_);
      output.WriteString(9, classIconId_);
    }

    /// <summary>
    /// No size is cached, so each read walks every field and list element again.
    /// </summary>
    public override int SerializedSize { get { return CalcSerializedSize(); } }
    private int CalcSerializedSize() {
      int size = 0;
      // Each term is tag bytes plus payload bytes. For example, id 5 costs 1 + 1 = 2 bytes and id
      // 300 costs 1 + 2 = 3, while a negative int32 takes a 10-byte varint, giving 11. A name of
      // "abc" costs 1 tag + 1 length + 3 = 5.
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeStringSize(2, name_);
      // Each element adds its own tag, length prefix and body. This matches WriteMessageArray,
      // which writes field 3 once per element.
      if (items_ != null) {
        foreach (global::Sh.Settings.ConstellationItem element in items_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      size += pb::CodedOutputStream.ComputeEnumSize(4, (int) TokenResourceType);
      if (textColor_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, textColor_);
      }
      if (backgroundColor_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, backgroundColor_);
      }
      if (mapView_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, mapView_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(8, resourceDescription_);
      size += pb::CodedOutputStream.ComputeStringSize(9, classIconId_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares field by field in declaration order and returns false at the first difference.
    /// Strings use the C# value operator, so two null names count as equal.
    /// </summary>
    public override bool Equals(object obj) {
      Constellation other = obj as Constellation;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (name_ != other.name_) return false;
      // The same collection reference skips the loop. Otherwise counts must match and elements
      // must be equal position by position, so [A, B] and [B, A] differ.
      if(items_ != other.items_) {
        if (items_.Count != other.items_.Count) {
        return false;
      }
      for (int ix=0; ix < items_.Count; ix++) {
        if (!items_[ix].Equals(other.items_[ix])) return false;
        }
      }
      if (tokenResourceType_ != other.tokenResourceType_) return false;
      // Two null colors are equal, while null against a set color is unequal in either direction.
      // The same pattern repeats for the background color and map view.
      if ((textColor_ == null && other.textColor_ != null) || (textColor_ != null && !textColor_.Equals(other.textColor_))) return false;
      if ((backgroundColor_ == null && other.backgroundColor_ != null) || (backgroundColor_ != null && !backgroundColor_.Equals(other.backgroundColor_))) return false;
      if ((mapView_ == null && other.mapView_ != null) || (mapView_ != null && !mapView_.Equals(other.mapView_))) return false;
      if (resourceDescription_ != other.resourceDescription_) return false;
      if (classIconId_ != other.classIconId_) return false;
      return true;
    }

    /// <summary>
    /// Prints fields in field-number order; the item list goes through the collection overload of
    /// PrintField.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer)  {
      PrintField("id", true, id_, writer);
      PrintField("name", true, name_, writer);
      PrintField("items", items_, writer);
      PrintField("tokenResourceType", true, tokenResourceType_, writer);
      PrintField("textColor", true, textColor_, writer);
      PrintField("backgroundColor", true, backgroundColor_, writer);
      PrintField("mapView", true, mapView_, writer);
      PrintField("resourceDescription", true, resourceDescription_, writer);
      PrintField("classIconId", true, classIconId_, writer);
    }
  }

  /// <summary>
  /// Extendable message for one point on the constellation map: scalar fields 1 to 5, repeated
  /// level entries 6, coordinates 7, plus any extensions.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ConstellationItem : pb::ExtendableMessageLite<ConstellationItem> {
    private static readonly ConstellationItem defaultInstance;
    private int id_;
    /// <summary>
    /// The Type enum has no member for 0, so this initializer gives parsed and constructed items a
    /// defined TALENT value when field 2 is absent.
    /// </summary>
    private global::Sh.Settings.ConstellationItem.Types.Type type_ = global::Sh.Settings.ConstellationItem.Types.Type.TALENT;
    private string name_;
    private string icon_;
    private string shortDescription_;
    private pbc::ReadOnlyCollection<global::Sh.Settings.ConstellationItemLevelInfo> levelInfo_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ConstellationItemLevelInfo>();
    private global::Sh.Settings.Pair coordinates_;

    public ConstellationItem(int _id, global::Sh.Settings.ConstellationItem.Types.Type _type, string _name, string _icon, string _shortDescription, global::Sh.Settings.Pair _coordinates, scg::IList<global::Sh.Settings.ConstellationItemLevelInfo> _levelInfo) {
      id_ = _id;
      type_ = _type;
      name_ = _name;
      icon_ = _icon;
      shortDescription_ = _shortDescription;
      // The level list is wrapped, not copied; null becomes the cached empty collection, as in
      // Constellation.
      levelInfo_ = _levelInfo == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ConstellationItemLevelInfo>() : new pbc::ReadOnlyCollection<global::Sh.Settings.ConstellationItemLevelInfo>(_levelInfo);
      coordinates_ = _coordinates;
    }

    static ConstellationItem() {
      // The default item has id 0, type TALENT, null strings and coordinates, and an empty level
      // list.
      defaultInstance = new ConstellationItem(0, global::Sh.Settings.ConstellationItem.Types.Type.TALENT, null, null, null, null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Hero.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ConstellationItem(input, extensionRegistry);
    }

    private ConstellationItem() { }

    /// <summary>
    /// Same tag loop as Constellation. ParseUnknownField also receives the extension registry,
    /// which is where extension fields of this message can be recognized.
    /// </summary>
    public ConstellationItem(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            continue;
          }
          case 8: {
            input.ReadInt32(out id_);
            continue;
          }
          // Tag 16 is field 2 as a varint: (2 << 3) | 0.
          case 16: {
            input.ReadEnum(ref type_);
            continue;
          }
          case 26: {
            input.ReadString(out name_);
            continue;
          }
          case 34: {
            input.ReadString(out icon_);
            continue;
          }
          case 42: {
            input.ReadString(out shortDescription_);
            continue;
          }
          case 50: {
            // Tag 50 is field 6, length-delimited; each ConstellationItemLevelInfo is parsed from
            // that type's DefaultInstance.
            levelInfo_ = input.ReadMessageArray(tag, global::Sh.Settings.ConstellationItemLevelInfo.DefaultInstance, extensionRegistry);
            continue;
          }
          case 58: {
            coordinates_ = input.ReadMessage(global::Sh.Settings.Pair.DefaultInstance, extensionRegistry);
            continue;
          }
        }
      }
      // Keeps LevelInfoNullOrEmpty from dereferencing null after a normal end of input.
      if (levelInfo_ == null) {
        levelInfo_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ConstellationItemLevelInfo>();
      }
      input.CheckLastTagZero();
    }

    public override global::Sh.Settings.ConstellationItem DefaultInstanceForType { get { return defaultInstance; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static ConstellationItem DefaultInstance { get { return defaultInstance; } }

    public int Id { get { return id_; } }

    public global::Sh.Settings.ConstellationItem.Types.Type Type { get { return type_; } }

    public string Name { get { return name_; } }

    public string Icon { get { return icon_; } }

    public string ShortDescription { get { return shortDescription_; } }

    public bool LevelInfoNullOrEmpty { get { return levelInfo_.Count == 0; } }
    public pbc::ReadOnlyCollection<global::Sh.Settings.ConstellationItemLevelInfo> LevelInfoList { get { return levelInfo_; } }

    public global::Sh.Settings.Pair Coordinates { get { return coordinates_; } }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The extension writer is created before the regular fields but used only after them, so
      // extensions follow field 7 in the output.
      pb::ExtendableMessageLite<global::Sh.Settings.ConstellationItem>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteInt32(1, id_);
      output.WriteEnum(2, (int) type_, type_);
      output.WriteString(3, name_);
      output.WriteString(4, icon_);
      output.WriteString(5, shortDescription_);
      if ((levelInfo_ != null) && (levelInfo_.Count > 0)) {
        output.WriteMessageArray(6, levelInfo_);
      }
      if (coordinates_ != null) {
        output.WriteMessage(7, coordinates_);
      }
      // 536870912 is 1 << 29, one past the largest legal protobuf field number, so no extension
      // number lies beyond this bound.
      extensionWriter.WriteUntil(536870912, output);
    }

    public override int SerializedSize { get { return CalcSerializedSize(); } }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Type);
      size += pb::CodedOutputStream.ComputeStringSize(3, name_);
      size += pb::CodedOutputStream.ComputeStringSize(4, icon_);
      size += pb::CodedOutputStream.ComputeStringSize(5, shortDescription_);
      if (levelInfo_ != null) {
        foreach (global::Sh.Settings.ConstellationItemLevelInfo element in levelInfo_) {
          size += pb::CodedOutputStream.ComputeMessageSize(6, element);
        }
      }
      if (coordinates_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, coordinates_);
      }
      // Extension bytes are added last so the total matches what WriteTo emits, fields first and
      // extensions after.
      size += ExtensionsSerializedSize;
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      ConstellationItem other = obj as ConstellationItem;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (type_ != other.type_) return false;
      if (name_ != other.name_) return false;
      if (icon_ != other.icon_) return false;
      if (shortDescription_ != other.shortDescription_) return false;
      // A shared reference passes at once; otherwise lengths and then each pair of level entries
      // must match in order.
      if(levelInfo_ != other.levelInfo_) {
        if (levelInfo_.Count != other.levelInfo_.Count) {
        return false;
      }
      for (int ix=0; ix < levelInfo_.Count; ix++) {
        if (!levelInfo_[ix].Equals(other.levelInfo_[ix])) return false;
        }
      }
      if ((coordinates_ == null && other.coordinates_ != null) || (coordinates_ != null && !coordinates_.Equals(other.coordinates_))) return false;
      // After the own fields match, the base comparison decides on the extension contents.
      if (!base.Equals(other)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer)  {
      PrintField("id", true, id_, writer);
      PrintField("type", true, type_, writer);
      PrintField("name", true, name_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("shortDescription", true, shortDescription_, writer);
      PrintField("levelInfo", levelInfo_, writer);
      PrintField("coordinates", true, coordinates_, writer);
      // Extensions print after the seven regular fields.
      base.PrintTo(writer);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Item kinds start at 1, which is why the field initializer picks TALENT instead of the
      /// enum's zero value.
      /// </summary>
      public enum Type {
        TALENT = 1 ,
        RELIC = 2 ,
      }

      }
  }

  /// <summary>
  /// One level of an item: level number 1, optional upgrade price 2, repeated restrictions 3, power
  /// 4 and optional effect 5.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ConstellationItemLevelInfo : pb::GeneratedMessageLite<ConstellationItemLevelInfo> {
    private static readonly ConstellationItemLevelInfo defaultInstance;
    private int level_;
    private global::Sh.Settings.Resources upgradePrice_;
    /// <summary>
    /// Starts as the cached empty collection, so a stream without tag 26 still yields an empty,
    /// non-null list.
    /// </summary>
    private pbc::ReadOnlyCollection<global::Sh.Settings.Restriction> upgradeRestrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
    private int power_;
    private global::Sh.Settings.ConstellationEffect effect_;

    /// <summary>
    /// The restrictions list is the last argument although it is field 3. Null becomes the empty
    /// collection.
    /// </summary>
    public ConstellationItemLevelInfo(int _level, global::Sh.Settings.Resources _upgradePrice, int _power, global::Sh.Settings.ConstellationEffect _effect, scg::IList<global::Sh.Settings.Restriction> _upgradeRestrictions) {
      level_ = _level;
      upgradePrice_ = _upgradePrice;
      upgradeRestrictions_ = _upgradeRestrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Restriction>(_upgradeRestrictions);
      power_ = _power;
      effect_ = _effect;
    }

    static ConstellationItemLevelInfo() {
      // The default level has level 0, power 0, no price, no effect and no restrictions.
      defaultInstance = new ConstellationItemLevelInfo(0, null, 0, null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Hero.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ConstellationItemLevelInfo(input, extensionRegistry);
    }

    private ConstellationItemLevelInfo() { }

    /// <summary>
    /// Fields 1 and 4 are varints (tags 8 and 32); fields 2, 3 and 5 are length-delimited (tags 18,
    /// 26 and 42).
    /// </summary>
    public ConstellationItemLevelInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            continue;
          }
          case 8: {
            input.ReadInt32(out level_);
            continue;
          }
          case 18: {
            // A missing price leaves upgradePrice_ null, and WriteTo and CalcSerializedSize then
            // skip field 2.
            upgradePrice_ = input.ReadMessage(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            continue;
          }
          case 26: {
            // Replaces, rather than extends, whatever restrictions were read earlier.
            upgradeRestrictions_ = input.ReadMessageArray(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
            continue;
          }
          case 32: {
            input.ReadInt32(out power_);
            continue;
          }
          case 42: {
            effect_ = input.ReadMessage(global::Sh.Settings.ConstellationEffect.DefaultInstance, extensionRegistry);
            continue;
          }
        }
      }
      // After a normal end of input this keeps UpgradeRestrictionsNullOrEmpty from hitting null.
      if (upgradeRestrictions_ == null) {
        upgradeRestrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      }
      input.CheckLastTagZero();
    }

    public override global::Sh.Settings.ConstellationItemLevelInfo DefaultInstanceForType { get { return defaultInstance; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static ConstellationItemLevelInfo DefaultInstance { get { return defaultInstance; } }

    public int Level { get { return level_; } }

    public global::Sh.Settings.Resources UpgradePrice { get { return upgradePrice_; } }


    public bool UpgradeRestrictionsNullOrEmpty { get { return upgradeRestrictions_.Count == 0; } }
    public pbc::ReadOnlyCollection<global::Sh.Settings.Restriction> UpgradeRestrictionsList { get { return upgradeRestrictions_; } }

    public int Power { get { return power_; } }

    public global::Sh.Settings.ConstellationEffect Effect { get { return effect_; } }

    /// <summary>
    /// Level and power are always written, even when 0; price, restrictions and effect only when
    /// present.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, level_);
      if (upgradePrice_ != null) {
        output.WriteMessage(2, upgradePrice_);
      }
      if ((upgradeRestrictions_ != null) && (upgradeRestrictions_.Count > 0)) {
        output.WriteMessageArray(3, upgradeRestrictions_);
      }
      output.WriteInt32(4, power_);
      if (effect_ != null) {
        output.WriteMessage(5, effect_);
      }
    }

    public override int SerializedSize { get { return CalcSerializedSize(); } }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, level_);
      if (upgradePrice_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, upgradePrice_);
      }
      // Each restriction adds its own tag and length, matching one field-3 entry per element in
      // WriteTo.
      if (upgradeRestrictions_ != null) {
        foreach (global::Sh.Settings.Restriction element in upgradeRestrictions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      size += pb::CodedOutputStream.ComputeInt32Size(4, power_);
      if (effect_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, effect_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      ConstellationItemLevelInfo other = obj as ConstellationItemLevelInfo;
      if (other == null) return false;
      if (level_ != other.level_) return false;
      // Null prices on both sides count as equal; a price on only one side makes the levels
      // unequal.
      if ((upgradePrice_ == null && other.upgradePrice_ != null) || (upgradePrice_ != null && !upgradePrice_.Equals(other.upgradePrice_))) return false;
      if(upgradeRestrictions_ != other.upgradeRestrictions_) {
        if (upgradeRestrictions_.Count != other.upgradeRestrictions_.Count) {
        return false;
      }
      for (int ix=0; ix < upgradeRestrictions_.Count; ix++) {
        if (!upgradeRestrictions_[ix].Equals(other.upgradeRestrictions_[ix])) return false;
        }
      }
      // Power is compared after the restriction list, so a list mismatch returns before power is
      // checked.
      if (power_ != other.power_) return false;
      if ((effect_ == null && other.effect_ != null) || (effect_ != null && !effect_.Equals(other.effect_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer)  {
      PrintField("level", true, level_, writer);
      PrintField("upgradePrice", true, upgradePrice_, writer);
      PrintField("upgradeRestrictions", upgradeRestrictions_, writer);
      PrintField("power", true, power_, writer);
      PrintField("effect", true, effect_, writer);
    }
  }

  /// <summary>
  /// Extendable message with one enum field naming the kind of effect; any further data rides in
  /// extensions.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ConstellationEffect : pb::ExtendableMessageLite<ConstellationEffect> {
    private static readonly ConstellationEffect defaultInstance;
    /// <summary>
    /// BATTLE_RESOURCE_BONUS is used because the enum has no zero member, and it also stays in
    /// place when field 1 is missing.
    /// </summary>
    private global::Sh.Settings.ConstellationEffect.Types.Type type_ = global::Sh.Settings.ConstellationEffect.Types.Type.BATTLE_RESOURCE_BONUS;

    public ConstellationEffect(global::Sh.Settings.ConstellationEffect.Types.Type _type) {
      type_ = _type;
    }

    static ConstellationEffect() {
      defaultInstance = new ConstellationEffect(global::Sh.Settings.ConstellationEffect.Types.Type.BATTLE_RESOURCE_BONUS);
      object.ReferenceEquals(global::Sh.Settings.Proto.Hero.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ConstellationEffect(input, extensionRegistry);
    }

    private ConstellationEffect() { }

    /// <summary>
    /// Only tag 8, field 1 as a varint, is known here. Any other tag goes through ParseUnknownField
    /// with the extension registry.
    /// </summary>
    public ConstellationEffect(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            continue;
          }
          case 8: {
            input.ReadEnum(ref type_);
            continue;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override global::Sh.Settings.ConstellationEffect DefaultInstanceForType { get { return defaultInstance; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static ConstellationEffect DefaultInstance { get { return defaultInstance; } }

    public global::Sh.Settings.ConstellationEffect.Types.Type Type { get { return type_; } }

    /// <summary>
    /// The type is written first and then extensions, bounded by 1 &lt;&lt; 29 as in
    /// ConstellationItem.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<global::Sh.Settings.ConstellationEffect>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteEnum(1, (int) type_, type_);
      extensionWriter.WriteUntil(536870912, output);
    }

    public override int SerializedSize { get { return CalcSerializedSize(); } }
    private int CalcSerializedSize() {
      int size = 0;
      // An enum is sized as a varint of its number, so BATTLE_MODIFIER (2) takes 1 tag byte + 1
      // value byte = 2, plus extension bytes.
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += ExtensionsSerializedSize;
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      ConstellationEffect other = obj as ConstellationEffect;
      if (other == null) return false;
      if (type_ != other.type_) return false;
      // Two effects of the same type are still unequal when their extensions differ.
      if (!base.Equals(other)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer)  {
      PrintField("type", true, type_, writer);
      base.PrintTo(writer);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Values start at 1; the field initializer above supplies the default instead of zero.
      /// </summary>
      public enum Type {
        BATTLE_RESOURCE_BONUS = 1 ,
        BATTLE_MODIFIER = 2 ,
        OBJECT_ABILITY = 3 ,
      }

      }
  }

  #endregion

}

#endregion Designer generated code
