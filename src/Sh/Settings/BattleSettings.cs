/*
 * Defines immutable protocol-buffer lite messages for battle settings: view data for a battle
 * modifier, a mob template, and a list of mob templates. It also has a static holder that creates
 * and registers two message extensions on BossBattleSettings. Each message is built either from
 * explicit values or by a constructor that reads tags from a coded input stream until the input
 * ends or an end-group tag appears, handing unrecognized tags to ParseUnknownField. Serialization
 * writes fields in field-number order, and a separate method computes the size by summing
 * per-field sizes. Static constructors read a descriptor field so that another type's static setup
 * runs before a message type is used.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BattleModifierViewData : pb::GeneratedMessageLite<BattleModifierViewData> {

    /// <summary>
    /// Shared instance with null strings and false, returned by DefaultInstance and
    /// DefaultInstanceForType; all fields are readonly, so it cannot be changed after construction.
    /// </summary>
    private static readonly BattleModifierViewData defaultInstance = new BattleModifierViewData(null, false, null, null);
    private readonly string icon_;
    private readonly bool isBuff_;
    private readonly string nameLid_;
    private readonly string smallIcon_;

    private BattleModifierViewData() { }

    public BattleModifierViewData(string _icon, bool _isBuff, string _nameLid, string _smallIcon) {
      icon_ = _icon;
      isBuff_ = _isBuff;
      nameLid_ = _nameLid;
      smallIcon_ = _smallIcon;
    }

    /// <summary>
    /// The fields are readonly yet filled here through out arguments, which C# allows only inside a
    /// constructor. Each tag is the field number shifted left by three plus the wire type, e.g. 26
    /// = 3&lt;&lt;3 | 2 is field 3 as a length-delimited string.
    /// </summary>
    public BattleModifierViewData(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch (tag) {
            // Tag 0 is never valid in the wire format, so it is rejected rather than treated as a
            // field.
            case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is embedded as a group, so parsing
            // returns here without reading further tags.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            input.ReadString(out icon_);
            break;
          }
          // 16 = 2<<3 | 0, which is field 2 as a varint bool.
          case 16: {
            input.ReadBool(out isBuff_);
            break;
          }
          case 26: {
            input.ReadString(out nameLid_);
            break;
          }
          case 34: {
            input.ReadString(out smallIcon_);
            break;
          }
        }
      }
      // Reached once ReadTag reports the end of input.
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading BattleModifiers.Descriptor makes the runtime run that type's static initialization
    /// before this type is first used; the comparison result is discarded.
    /// </summary>
    static BattleModifierViewData() {
      object.ReferenceEquals(BattleModifiers.Descriptor, null);
    }

    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
    return new BattleModifierViewData(input, extensionRegistry);
    }

    public static BattleModifierViewData DefaultInstance {
      get { return defaultInstance; }
    }

    public override BattleModifierViewData DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public string Icon {
      get { return icon_; }
    }

    public bool IsBuff {
      get { return isBuff_; }
    }

    public string NameLid {
      get { return nameLid_; }
    }

    public string SmallIcon {
      get { return smallIcon_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The computed size is discarded here; every field is written unconditionally, in
      // field-number order, even when it holds its default value.
      CalcSerializedSize();
        output.WriteString(1, icon_);
        output.WriteBool(2, isBuff_);
        output.WriteString(3, nameLid_);
        output.WriteString(4, smallIcon_);
    }

    public override int SerializedSize {
    get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Sums tag-plus-payload sizes for the same four fields that WriteTo writes, so the two methods
    /// must change together.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
        size += pb::CodedOutputStream.ComputeStringSize(1, icon_);
        size += pb::CodedOutputStream.ComputeBoolSize(2, isBuff_);
        size += pb::CodedOutputStream.ComputeStringSize(3, nameLid_);
        size += pb::CodedOutputStream.ComputeStringSize(4, smallIcon_);
      return size;
    }
      /// <summary>
      /// A constant hash keeps any two instances that Equals treats as equal on the same hash code.
      /// </summary>
      public override int GetHashCode() {
        return 0;
      }

      public override bool Equals(object obj) {
        BattleModifierViewData other = obj as BattleModifierViewData;
        if (other == null) {
          return false;
        }
        
      // String != compares contents, not references, so separately parsed strings with equal text
      // still match.
      if (icon_ != other.icon_) {
        return false;
      }

      if (isBuff_ != other.isBuff_) {
        return false;
      }

      if (nameLid_ != other.nameLid_) {
        return false;
      }

      if (smallIcon_ != other.smallIcon_) {
        return false;
      }

      return true;
      }

    /// <summary>
    /// Prints every field, including ones left at their defaults.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("icon", true, icon_, writer);
      PrintField("isBuff", true, isBuff_, writer);
      PrintField("nameLid", true, nameLid_, writer);
      PrintField("smallIcon", true, smallIcon_, writer);
    }
  }

}

namespace Sh.Settings.Proto {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class BattleSettings {
    #region Extensions
    /// <summary>
    /// Always null; message static constructors read it only so that this class's static
    /// constructor runs first.
    /// </summary>
    internal static readonly object Descriptor;
    static BattleSettings() {
      Descriptor = null;
      // Declares extension field 101 on BossBattleSettings that carries a BossWithWaveDurations
      // message; the Ext value is assigned only when this static constructor runs.
      global::Sh.Settings.BossWithWaveDurations.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.BossBattleSettings, global::Sh.Settings.BossWithWaveDurations>("Sh.Settings.BossWithWaveDurations.ext",
          global::Sh.Settings.BossBattleSettings.DefaultInstance, null,
          global::Sh.Settings.BossWithWaveDurations.DefaultInstance, (pb::IEnumLiteMap)null, 101, pbd::FieldType.Message);
      // Declares extension field 102 on BossBattleSettings that carries a BossWithHealthPhases
      // message.
      global::Sh.Settings.BossWithHealthPhases.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.BossBattleSettings, global::Sh.Settings.BossWithHealthPhases>("Sh.Settings.BossWithHealthPhases.ext",
          global::Sh.Settings.BossBattleSettings.DefaultInstance, null,
          global::Sh.Settings.BossWithHealthPhases.DefaultInstance, (pb::IEnumLiteMap)null, 102, pbd::FieldType.Message);
    }
    #endregion

    /// <summary>
    /// Calling this static method triggers the static constructor first, so both Ext values are set
    /// before they are added. Passing the registry to a parse constructor lets fields 101 and 102
    /// of BossBattleSettings be matched to these extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.Settings.BossWithWaveDurations.Ext);
      registry.Add(global::Sh.Settings.BossWithHealthPhases.Ext);
    }
  }
}

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MobTemplate : pb::GeneratedMessageLite<MobTemplate> {

    /// <summary>
    /// The default has id 0, UNKNOWN_BATTLE_CLASS_TYPE and null strings.
    /// </summary>
    private static readonly MobTemplate defaultInstance = new MobTemplate(0, global::Sh.Settings.BattleClassType.UNKNOWN_BATTLE_CLASS_TYPE, null, null);
    private readonly int id_;
    private readonly global::Sh.Settings.BattleClassType battleClassType_;
    private readonly string icon_;
    private readonly string description_;

    private MobTemplate() { }

    public MobTemplate(int _id, global::Sh.Settings.BattleClassType _battleClassType, string _icon, string _description) 
    {
      id_ = _id;
      battleClassType_ = _battleClassType;
      icon_ = _icon;
      description_ = _description;
    }

    /// <summary>
    /// Field numbers jump from 2 to 15 and 16: tag 122 = 15&lt;&lt;3 | 2, and tag 130 = 16&lt;&lt;3
    /// | 2, which exceeds 127 and so takes two bytes as a varint.
    /// </summary>
    public MobTemplate(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // The enum is read by ref straight into the readonly field.
            input.ReadEnum(ref battleClassType_);
            break;
          }
          case 122: {
            input.ReadString(out icon_);
            break;
          }
          case 130: {
            input.ReadString(out description_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading BattleSettings.Descriptor forces BattleSettings' static constructor, which creates
    /// the extension objects, to run before MobTemplate is used.
    /// </summary>
    static MobTemplate() {
      object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
    }

    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
    return new MobTemplate(input, extensionRegistry);
    }

    public static MobTemplate DefaultInstance {
      get { return defaultInstance; }
    }

    public override MobTemplate DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int Id {
      get { return id_; }
    }

    public global::Sh.Settings.BattleClassType BattleClassType {
      get { return battleClassType_; }
    }

    public string Icon {
      get { return icon_; }
    }

    public string Description {
      get { return description_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
        output.WriteInt32(1, id_);
        // Passes the numeric value and also the enum value itself.
        output.WriteEnum(2, (int) battleClassType_, battleClassType_);
        output.WriteString(15, icon_);
        output.WriteString(16, description_);
    }

    public override int SerializedSize {
    get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
        // Reads the property, which returns the same field that WriteTo writes.
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) BattleClassType);
        size += pb::CodedOutputStream.ComputeStringSize(15, icon_);
        size += pb::CodedOutputStream.ComputeStringSize(16, description_);
      return size;
    }
      public override int GetHashCode() {
        return 0;
      }

      public override bool Equals(object obj) {
        MobTemplate other = obj as MobTemplate;
        if (other == null) {
          return false;
        }
        
      if (id_ != other.id_) {
        return false;
      }

      if (battleClassType_ != other.battleClassType_) {
        return false;
      }

      if (icon_ != other.icon_) {
        return false;
      }

      if (description_ != other.description_) {
        return false;
      }

      return true;
      }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("battleClassType", true, battleClassType_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("description", true, description_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ParametrizedMobs : pb::GeneratedMessageLite<ParametrizedMobs> {

    private static readonly ParametrizedMobs defaultInstance = new ParametrizedMobs(null);
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.MobTemplate> templates_;

    /// <summary>
    /// A null list becomes a cached empty read-only collection, so templates_ is not null.
    /// Otherwise the list is wrapped rather than copied, so later changes to the caller's list show
    /// through.
    /// </summary>
    public ParametrizedMobs(scg::IList<global::Sh.Settings.MobTemplate> _templates) {
      templates_ = _templates == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.MobTemplate>() : new pbc::ReadOnlyCollection<global::Sh.Settings.MobTemplate>(_templates);
    }

    public ParametrizedMobs(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // 10 is field 1, length-delimited. ReadMessageArray parses MobTemplate entries using the
          // default instance as the prototype and the given registry, and its result is assigned
          // to templates_ each time this tag is seen.
          case 10: {
            templates_ = input.ReadMessageArray<global::Sh.Settings.MobTemplate>(tag, global::Sh.Settings.MobTemplate.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // If no template field appeared, this falls back to the shared empty collection, which lets
      // TemplatesNullOrEmpty read Count without a null check.
      if (templates_ == null) {
        templates_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.MobTemplate>();
      }
      input.CheckLastTagZero();
    }

    static ParametrizedMobs() {
      object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
    }

    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
    return new ParametrizedMobs(input, extensionRegistry);
    }

    public static ParametrizedMobs DefaultInstance {
      get { return defaultInstance; }
    }

    public override ParametrizedMobs DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Only checks Count; despite the name, it relies on templates_ being non-null.
    /// </summary>
    public bool TemplatesNullOrEmpty {
      get { return templates_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.MobTemplate> TemplatesList {
      get { return templates_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing and is sent as no field at all, which the parse constructor
      // turns back into the empty collection.
      if ((templates_ != null) && (templates_.Count > 0)) {
        output.WriteMessageArray(1, templates_);
      }
    }

    public override int SerializedSize {
    get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each element adds its own tag, length prefix and body, so three templates give three summed
    /// field-1 entries.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if ((templates_ != null) && (templates_.Count != 0)) {
        foreach (global::Sh.Settings.MobTemplate element in templates_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
      public override int GetHashCode() {
        return 0;
      }

      public override bool Equals(object obj) {
        ParametrizedMobs other = obj as ParametrizedMobs;
        if (other == null) {
          return false;
        }
      // The same collection reference counts as equal without looking at elements. Otherwise the
      // counts must match and the elements are compared pairwise in order, so reordered lists are
      // unequal.
      if (templates_ != other.templates_) {
        if (templates_.Count != other.templates_.Count) {
          return false;
        }
        for (int ix = 0; ix < templates_.Count; ix++) {
          if (!templates_[ix].Equals(other.templates_[ix])) {
            return false;
          }
        }
      }

      return true;
      }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Uses the list overload of PrintField.
      PrintField("templates", templates_, writer);
    }
  }

}
