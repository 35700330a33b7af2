/*
 * Defines an immutable protocol buffer message that describes how one unit stat is displayed: its
 * type, name, icon and description, a minimum, and optional has-current, maximum and scale values.
 * It also defines a Proto.Unit holder whose static Descriptor field is touched by the static
 * constructor of UnitStatDescription. The stream constructor fills fields by tag and sets has
 * flags for the optional ones. WriteTo and CalcSerializedSize emit fields 1 to 8 in order,
 * skipping only optional fields whose flag is unset, and Equals and PrintTo follow the same
 * presence rules.
 */
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {
  #region Messages

  namespace Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Unit {
    /// <summary>
    /// Set to null in the static constructor; UnitStatDescription reads it to make this class
    /// initialize.
    /// </summary>
    internal static readonly object Descriptor;

    static Unit() {
      Descriptor = null;
    }

    /// <summary>
    /// Adds nothing to the registry, since Unit declares no extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
  }

  /// <summary>
  /// Settings for drawing unit stats on some describe screen
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UnitStatDescription : pb::GeneratedMessageLite<UnitStatDescription> {
    /// <summary>
    /// The default passes false, 0F and 0 for the optional hasCurrent, maxValue and scale, so all
    /// three has flags are true, while name, icon and description are null.
    /// </summary>
    private static readonly UnitStatDescription defaultInstance = new UnitStatDescription(global::Sh.Settings.UnitStat.UNKNOWN_UNIT_STAT, null, 0F, false, 0F, null, 0, null);
    
    private readonly global::Sh.Settings.UnitStat type_;
    private readonly string name_;
    private readonly bool hasHasCurrent;
    private readonly bool hasCurrent_;
    private readonly float minValue_;
    private readonly bool hasMaxValue;
    private readonly float maxValue_;
    private readonly string icon_;
    private readonly bool hasScale;
    private readonly int scale_;
    private readonly string description_;
    
    private UnitStatDescription() { }
    
    /// <summary>
    /// The parameter order differs from the wire order: _minValue comes before _hasCurrent here,
    /// though hasCurrent is field 3 and minValue is field 4. A null nullable argument leaves its
    /// has flag false.
    /// </summary>
    public UnitStatDescription(UnitStat _type, string _name, float _minValue, bool? _hasCurrent, float? _maxValue, string _icon, int? _scale, string _description) {
      type_ = _type;
      name_ = _name;
      if (_hasCurrent != null) {
        hasCurrent_ = _hasCurrent.Value;
        hasHasCurrent = true;
      }
      minValue_ = _minValue;
      if (_maxValue != null) {
        maxValue_ = _maxValue.Value;
        hasMaxValue = true;
      }
      icon_ = _icon;
      if (_scale != null) {
        scale_ = _scale.Value;
        hasScale = true;
      }
      description_ = _description;
    }
    /// <summary>
    /// Tags 37 and 45 are (4 &lt;&lt; 3) | 5 and (5 &lt;&lt; 3) | 5, the 32-bit wire type used for
    /// the two floats. Tags 18, 50 and 66 are length-delimited strings for fields 2, 6 and 8, and
    /// 24 and 56 are varints for fields 3 and 7.
    /// </summary>
    public UnitStatDescription(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      : this() {
      uint tag;
      while (input.ReadTag(out tag)) {
      if(tag == 0) {
        throw pb::InvalidProtocolBufferException.InvalidTag();
      }
      switch(tag) {
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadEnum(ref type_);
            break;
          }
          case 18: {
            input.ReadString(out name_);
            break;
          }
          case 24: {
            // The has flags for optional fields take the read methods' return values, not the
            // values read.
            hasHasCurrent = input.ReadBool(out hasCurrent_);
            break;
          }
          case 37: {
            input.ReadFloat(out minValue_);
            break;
          }
          case 45: {
            hasMaxValue = input.ReadFloat(out maxValue_);
            break;
          }
          case 50: {
            input.ReadString(out icon_);
            break;
          }
          case 56: {
            hasScale = input.ReadInt32(out scale_);
            break;
          }
          case 66: {
            input.ReadString(out description_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading Proto.Unit.Descriptor makes that holder class initialize before this type is used.
    /// </summary>
    static UnitStatDescription() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Unit.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new UnitStatDescription(input, extensionRegistry);
    }
    public static UnitStatDescription DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override UnitStatDescription DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.Settings.UnitStat Type {
      get { return type_; }
    }
    
    public string Name {
      get { return name_; }
    }
    
    public bool HasHasCurrent {
      get { return hasHasCurrent; }
    }
    public bool HasCurrent {
      get { return hasCurrent_; }
    }
    /// <summary>
    ///if custom validation type enabled, we will be in "is%Value%"
    /// </summary>
    public float MinValue {
      get { return minValue_; }
    }
    
    public bool HasMaxValue {
      get { return hasMaxValue; }
    }
    public float MaxValue {
      get { return maxValue_; }
    }
    
    public string Icon {
      get { return icon_; }
    }
    
    public bool HasScale {
      get { return hasScale; }
    }
    public int Scale {
      get { return scale_; }
    }
    /// <summary>
    ///will show only in description mode, if descibe support this player language
    /// </summary>
    public string Description {
      get { return description_; }
    }

    /// <summary>
    /// Type, name, minValue, icon and description are written every time; hasCurrent, maxValue and
    /// scale are written only when flagged.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteEnum(1, (int) type_, type_);
      output.WriteString(2, Name);
      if (hasHasCurrent) {
        output.WriteBool(3, HasCurrent);
      }
      output.WriteFloat(4, MinValue);
      if (hasMaxValue) {
        output.WriteFloat(5, MaxValue);
      }
      output.WriteString(6, Icon);
      if (hasScale) {
        output.WriteInt32(7, Scale);
      }
      output.WriteString(8, Description);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Must add exactly the fields that WriteTo emits, under the same flags, or the size will not
    /// match the output.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += pb::CodedOutputStream.ComputeStringSize(2, Name);
      if (hasHasCurrent) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, HasCurrent);
      }
      size += pb::CodedOutputStream.ComputeFloatSize(4, MinValue);
      if (hasMaxValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(5, MaxValue);
      }
      size += pb::CodedOutputStream.ComputeStringSize(6, Icon);
      if (hasScale) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, Scale);
      }
      size += pb::CodedOutputStream.ComputeStringSize(8, Description);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Strings use C#'s != operator, which compares their contents; optional fields compare values
    /// only when both sides have them.
    /// </summary>
    public override bool Equals(object obj) {
      UnitStatDescription other = obj as UnitStatDescription;
      if (other == null)
        return false;
      if (type_ != other.type_) return false;
      if (name_ != other.name_) return false;
      if (hasHasCurrent != other.hasHasCurrent || hasHasCurrent && !hasCurrent_.Equals(other.hasCurrent_)) return false;
      if (minValue_ != other.minValue_) return false;
      if (hasMaxValue != other.hasMaxValue || hasMaxValue && !maxValue_.Equals(other.maxValue_)) return false;
      if (icon_ != other.icon_) return false;
      if (hasScale != other.hasScale || hasScale && !scale_.Equals(other.scale_)) return false;
      if (description_ != other.description_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("name", true, name_, writer);
      PrintField("hasCurrent", hasHasCurrent, hasCurrent_, writer);
      PrintField("minValue", true, minValue_, writer);
      PrintField("maxValue", hasMaxValue, maxValue_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("scale", hasScale, scale_, writer);
      PrintField("description", true, description_, writer);
    }
  }
}
  #endregion
