/*
 * Holds one read-only chest settings record, built either from explicit values or by parsing
 * protocol buffer wire data, and it can serialize itself back. The stream constructor reads tags
 * until the input ends or an end-group tag appears, filling the readonly fields by field number.
 * WriteTo and CalcSerializedSize use the same field numbers in the same order, and both include
 * rarity only when its presence flag is set. Two helpers turn the icon names into sprites through
 * Main.Instance.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Chest : pb::GeneratedMessageLite<Chest> {
    /// <summary>
    /// The default instance has zero ints and null strings, but it passes COMMON, so its HasRarity
    /// is true.
    /// </summary>
    private static readonly Chest defaultInstance = new Chest(0, null, null, null, 0, Sh.Settings.Rarity.COMMON, null, null, null);

    private readonly int id_;
    private readonly string name_;
    private readonly string longDescription_;
    private readonly string icon_;
    private readonly int rewardPackId_;
    /// <summary>
    /// Rarity is the only field with a presence flag. The ints and strings are always written and
    /// printed, even when they are zero or null.
    /// </summary>
    private readonly bool hasRarity;
    private readonly Sh.Settings.Rarity rarity_;
    private readonly string prefab_;
    private readonly string sound_;
    private readonly string smallIcon_;

    private Chest() { }

    /// <summary>
    /// A null _rarity leaves rarity_ at the enum's default value and hasRarity false, so WriteTo
    /// and CalcSerializedSize skip field 7.
    /// </summary>
    public Chest(int _id, string _name, string _longDescription, string _icon, int _rewardPackId, Sh.Settings.Rarity? _rarity, string _prefab, string _sound, string _smallIcon) {
      id_ = _id;
      name_ = _name;
      longDescription_ = _longDescription;
      icon_ = _icon;
      rewardPackId_ = _rewardPackId;
      if (_rarity != null) {
        rarity_ = _rarity.Value;
        hasRarity = true;
      }
      prefab_ = _prefab;
      sound_ = _sound;
      smallIcon_ = _smallIcon;
    }

    /// <summary>
    /// Chaining to the private constructor means any field absent from the stream keeps its default
    /// of 0 or null. Each tag is the field number shifted left by three, ORed with the wire type.
    /// For example, 18 is field 2 with wire type 2 (length-delimited), and 56 is field 7 with wire
    /// type 0 (varint).
    /// </summary>
    public Chest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) : this() {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A zero tag is never valid on the wire, so parsing fails here rather than looping on
          // corrupt input.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag stops parsing early, which lets this message be read when it is
            // embedded as a group.
            if (pb::WireFormat.IsEndGroupTag(tag)) { input.CheckLastTagZero();
              return;
            }
            // Any tag not listed below is handed to ParseUnknownField, so unrecognized fields do
            // not abort the parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            input.ReadString(out name_);
            break;
          }
          case 26: {
            input.ReadString(out longDescription_);
            break;
          }
          case 42: {
            input.ReadString(out icon_);
            break;
          }
          case 48: {
            input.ReadInt32(out rewardPackId_);
            break;
          }
          case 56: {
            // The presence flag is set only when ReadEnum reports success. Otherwise HasRarity
            // stays false.
            if(input.ReadEnum<Sh.Settings.Rarity>(ref rarity_)) {
              hasRarity = true;
            }
            break;
          }
          case 74: {
            input.ReadString(out prefab_);
            break;
          }
          case 82: {
            input.ReadString(out sound_);
            break;
          }
          case 98: {
            input.ReadString(out smallIcon_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static Chest() {
      // The comparison result is thrown away. Reading the Descriptor property forces the
      // Proto.Chest type to initialize before this class is used.
      object.ReferenceEquals(global::Sh.Settings.Proto.Chest.Descriptor, null);
    }

    public UnityEngine.Sprite GetIcon() {
        return Main.Instance.ResourcesManager.Icons.Get(Icon);
    }

    public UnityEngine.Sprite GetSmallIcon() {
        // An empty or null SmallIcon falls back to the Icon name. The sprite is looked up in the
        // small reward icon storage, not in the Icons set used by GetIcon.
        var sprite = string.IsNullOrEmpty(SmallIcon) ? Icon : SmallIcon;
        return Main.Instance.SpriteStorages.SmallRewardIcons.GetSprite(sprite);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Chest(input, extensionRegistry);
    }

    public static Chest DefaultInstance {
      get { return defaultInstance; }
    }

    public override Chest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
      public int Id {
      get { return id_; }
    }

    public string Name {
      get { return name_; }
    }

    public string LongDescription {
      get { return longDescription_; }
    }

    public string Icon {
      get { return icon_; }
    }

    public int RewardPackId {
      get { return rewardPackId_; }
    }

    public bool HasRarity {
      get { return hasRarity; }
    }

    public Sh.Settings.Rarity Rarity {
      get { return rarity_; }
    }
    public string Prefab {
      get { return prefab_; }
    }
    public string Sound {
      get { return sound_; }
    }

    public string SmallIcon {
      get { return smallIcon_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The field order and numbers here must match CalcSerializedSize, the parse cases, Equals
      // and PrintTo, so a field added or renumbered in one place must change in all of them.
      output.WriteInt32(1, id_);
      output.WriteString(2, name_);
      output.WriteString(3, longDescription_);
      output.WriteString(5, icon_);
      output.WriteInt32(6, rewardPackId_);
      if (hasRarity) {
        output.WriteEnum(7, (int) rarity_, rarity_);
      }
      output.WriteString(9, prefab_);
      output.WriteString(10, sound_);
      output.WriteString(12, smallIcon_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// The size is recomputed on every call and never cached, which is only safe because every
    /// field is readonly.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeStringSize(2, name_);
      size += pb::CodedOutputStream.ComputeStringSize(3, longDescription_);
      size += pb::CodedOutputStream.ComputeStringSize(5, icon_);
      size += pb::CodedOutputStream.ComputeInt32Size(6, rewardPackId_);
      if (hasRarity) {
        size += pb::CodedOutputStream.ComputeEnumSize(7, (int) Rarity);
      }
      size += pb::CodedOutputStream.ComputeStringSize(9, prefab_);
      size += pb::CodedOutputStream.ComputeStringSize(10, sound_);
      size += pb::CodedOutputStream.ComputeStringSize(12, smallIcon_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      var other = obj as Chest;
      if (other == null) {
        return false;
      }
      if(id_ != other.id_) return false;
      // In C#, string != compares string values, and two nulls count as equal.
      if(name_ != other.name_) return false;
      if(longDescription_ != other.longDescription_) return false;
      if(icon_ != other.icon_) return false;
      if(rewardPackId_ != other.rewardPackId_) return false;
      // Rarity values are compared only when both records have the flag. Two records without it
      // are equal whatever their rarity_ holds.
      if(hasRarity != other.hasRarity || (hasRarity && !rarity_.Equals(other.rarity_))) return false;
      if(prefab_ != other.prefab_) return false;
      if(sound_ != other.sound_) return false;
      if(smallIcon_ != other.smallIcon_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("name", true, name_, writer);
      PrintField("longDescription", true, longDescription_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("rewardPackId", true, rewardPackId_, writer);
      // Rarity is printed only when hasRarity is true, matching the serialization rule.
      PrintField("rarity", hasRarity, rarity_, writer);
      PrintField("prefab", true, prefab_, writer);
      PrintField("sound", true, sound_, writer);
      PrintField("smallIcon", true, smallIcon_, writer);
    }
  }
}
