/*
 * Defines immutable protocol-buffer lite messages for festival settings. FestivalContent is an
 * extendable message with a type, an optional switch-off offset and an optional display flag.
 * LotteryFestivalContent attaches to it as extension field 100. The Festival static constructor
 * builds one extension descriptor per content kind, numbered 100 through 110, stores each in that
 * kind's static Ext field, and RegisterAllExtensions adds all eleven to a registry. Each message
 * shown reads Festival.Descriptor in its own static constructor, so Festival's static constructor
 * has run and the Ext fields are set before the type is used; parsing fills readonly fields tag by
 * tag, and WriteTo and CalcSerializedSize mirror each other field by field.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Festival {
    #region Static variables
    /// <summary>
    /// Always null; other types read it only to force this class's static constructor to run first.
    /// </summary>
    internal static readonly object Descriptor;
    #endregion

    /// <summary>
    /// Runs once, on first access to Festival. It reads each content type's DefaultInstance, so
    /// those types' static initializers run here as well.
    /// </summary>
    static Festival() {
      Descriptor = null;
      // Binds a content message to FestivalContent under a fixed extension number of message type.
      // The number given here is the one used on the wire, and it matches the content type's
      // ExtFieldNumber constant (100 for LotteryFestivalContent).
      LotteryFestivalContent.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, global::Sh.Settings.LotteryFestivalContent>(
          "Sh.Settings.LotteryFestivalContent.ext",
          global::Sh.Settings.FestivalContent.DefaultInstance,
          null,
          global::Sh.Settings.LotteryFestivalContent.DefaultInstance,
          null,
          100,
          pbd::FieldType.Message);
      CurrencyDropFestivalContent.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, global::Sh.Settings.CurrencyDropFestivalContent>(
          "Sh.Settings.CurrencyDropFestivalContent.ext",
          global::Sh.Settings.FestivalContent.DefaultInstance,
          null,
          global::Sh.Settings.CurrencyDropFestivalContent.DefaultInstance,
          null,
          101,
          pbd::FieldType.Message);
      ObjectOnLocationFestivalContent.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, global::Sh.Settings.ObjectOnLocationFestivalContent>(
          "Sh.Settings.ObjectOnLocationFestivalContent.ext",
          global::Sh.Settings.FestivalContent.DefaultInstance,
          null,
          global::Sh.Settings.ObjectOnLocationFestivalContent.DefaultInstance,
          null,
          102,
          pbd::FieldType.Message);
      ShowAdsFestivalContent.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, global::Sh.Settings.ShowAdsFestivalContent>(
          "Sh.Settings.ShowAdsFestivalContent.ext",
          global::Sh.Settings.FestivalContent.DefaultInstance,
          null,
          global::Sh.Settings.ShowAdsFestivalContent.DefaultInstance,
          null,
          103,
          pbd::FieldType.Message);
      ShopFestivalContent.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, global::Sh.Settings.ShopFestivalContent>(
          "Sh.Settings.ShopFestivalContent.ext",
          global::Sh.Settings.FestivalContent.DefaultInstance,
          null,
          global::Sh.Settings.ShopFestivalContent.DefaultInstance,
          null,
          104,
          pbd::FieldType.Message);
      CommanderPathFestivalContent.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, global::Sh.Settings.CommanderPathFestivalContent>(
          "Sh.Settings.CommanderPathFestivalContent.ext",
          global::Sh.Settings.FestivalContent.DefaultInstance,
          null,
          global::Sh.Settings.CommanderPathFestivalContent.DefaultInstance,
          null,
          105,
          pbd::FieldType.Message);
      CurrencyShopFestivalContent.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, global::Sh.Settings.CurrencyShopFestivalContent>(
          "Sh.Settings.CurrencyShopFestivalContent.ext",
          global::Sh.Settings.FestivalContent.DefaultInstance,
          null,
          global::Sh.Settings.CurrencyShopFestivalContent.DefaultInstance,
          null,
          106,
          pbd::FieldType.Message);
      TopFestivalContent.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, global::Sh.Settings.TopFestivalContent>(
          "Sh.Settings.TopFestivalContent.ext",
          global::Sh.Settings.FestivalContent.DefaultInstance,
          null,
          global::Sh.Settings.TopFestivalContent.DefaultInstance,
          null,
          107,
          pbd::FieldType.Message);
      CollectionFestivalContent.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, global::Sh.Settings.CollectionFestivalContent>(
          "Sh.Settings.CollectionFestivalContent.ext",
          global::Sh.Settings.FestivalContent.DefaultInstance,
          null,
          global::Sh.Settings.CollectionFestivalContent.DefaultInstance,
          null,
          108,
          pbd::FieldType.Message);
      TravelZoneFestivalContent.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, global::Sh.Settings.TravelZoneFestivalContent>(
          "Sh.Settings.TravelZoneFestivalContent.ext",
          global::Sh.Settings.FestivalContent.DefaultInstance,
          null,
          global::Sh.Settings.TravelZoneFestivalContent.DefaultInstance,
          null,
          109,
          pbd::FieldType.Message);
      GlobalProgressFestivalContent.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, global::Sh.Settings.GlobalProgressFestivalContent>(
          "Sh.Settings.GlobalProgressFestivalContent.ext",
          global::Sh.Settings.FestivalContent.DefaultInstance,
          null,
          global::Sh.Settings.GlobalProgressFestivalContent.DefaultInstance,
          null,
          110,
          pbd::FieldType.Message);
    }
    #region Extensions
    /// <summary>
    /// A stream parse only recognises these extensions if the registry passed to the parsing
    /// constructor was filled here. Otherwise fields 100 to 110 reach ParseUnknownField without a
    /// matching registration.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.Settings.LotteryFestivalContent.Ext);
      registry.Add(global::Sh.Settings.CurrencyDropFestivalContent.Ext);
      registry.Add(global::Sh.Settings.ObjectOnLocationFestivalContent.Ext);
      registry.Add(global::Sh.Settings.ShowAdsFestivalContent.Ext);
      registry.Add(global::Sh.Settings.ShopFestivalContent.Ext);
      registry.Add(global::Sh.Settings.CommanderPathFestivalContent.Ext);
      registry.Add(global::Sh.Settings.CurrencyShopFestivalContent.Ext);
      registry.Add(global::Sh.Settings.TopFestivalContent.Ext);
      registry.Add(global::Sh.Settings.CollectionFestivalContent.Ext);
      registry.Add(global::Sh.Settings.TravelZoneFestivalContent.Ext);
      registry.Add(global::Sh.Settings.GlobalProgressFestivalContent.Ext);
    }
    #endregion
  }
}

namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalContent : pb::ExtendableMessageLite<FestivalContent> {
    /// <summary>
    /// Because 0 and false are passed as non-null values, the default instance reports both
    /// HasSwitchOffSecondsFromEnd and HasDisplayOnRestrictedFestival as true, and its serialized
    /// form includes fields 2 and 3.
    /// </summary>
    private static readonly FestivalContent defaultInstance = new FestivalContent(FestivalContentType.NONE, 0, false);
    #region Constructors
    private FestivalContent() { }
    /// <summary>
    /// A null argument leaves the matching Has flag false and the value at 0 or false. Type has no
    /// presence flag and is always set.
    /// </summary>
    public FestivalContent(global::Sh.Settings.FestivalContentType _type, int? _switchOffSecondsFromEnd, bool? _displayOnRestrictedFestival) {
      type_ = _type;
      if (_switchOffSecondsFromEnd != null) {
        switchOffSecondsFromEnd_ = _switchOffSecondsFromEnd.Value;
        hasSwitchOffSecondsFromEnd = true;
      }
      if (_displayOnRestrictedFestival != null) {
        displayOnRestrictedFestival_ = _displayOnRestrictedFestival.Value;
        hasDisplayOnRestrictedFestival = true;
      }
    }
    /// <summary>
    /// Reads tags until the stream or enclosing group ends. Each tag is the field number shifted
    /// left three bits plus the wire type, so 8, 16 and 24 are fields 1, 2 and 3 as varints. A
    /// repeated tag overwrites the earlier value, so the last one read wins.
    /// </summary>
    public FestivalContent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // Field number 0 is not legal in the wire format, so a zero tag aborts the parse.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was embedded as a group, so parsing stops here
            // and control returns to the enclosing reader.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Every other tag, including extension fields 100 to 110, is handed to the base class
            // together with the registry.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // Tag 8 is field 1, the enum type, read in place into the readonly field.
            input.ReadEnum<FestivalContentType>(ref type_);
            break;
          }
          case 16: {
            // ReadInt32's return value becomes the presence flag, so the flag is set only when a
            // value was actually read.
            hasSwitchOffSecondsFromEnd = input.ReadInt32(out switchOffSecondsFromEnd_);
            break;
          }
          case 24: {
            hasDisplayOnRestrictedFestival = input.ReadBool(out displayOnRestrictedFestival_);
            break;
          }
        }
      }

      // Reached at the natural end of input rather than at an end-group tag.
      input.CheckLastTagZero();
    }
    /// <summary>
    /// The field initializer above has already set defaultInstance before this body runs. Touching
    /// Festival.Descriptor then triggers Festival's static constructor, which can read
    /// FestivalContent.DefaultInstance and assign every Ext field.
    /// </summary>
    static FestivalContent() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
    }
    #endregion
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new FestivalContent(input, extensionRegistry); }
    public static FestivalContent DefaultInstance { get { return defaultInstance; } }
    public override FestivalContent DefaultInstanceForType { get { return DefaultInstance; } }
    #region Fields
    private readonly global::Sh.Settings.FestivalContentType type_;
    public global::Sh.Settings.FestivalContentType Type {
      get { return type_; }
    }

    private readonly bool hasSwitchOffSecondsFromEnd;
    private readonly int switchOffSecondsFromEnd_;
    public bool HasSwitchOffSecondsFromEnd {
      get { return hasSwitchOffSecondsFromEnd; }
    }
    public int SwitchOffSecondsFromEnd {
      get { return switchOffSecondsFromEnd_; }
    }

    private readonly bool hasDisplayOnRestrictedFestival;
    private readonly bool displayOnRestrictedFestival_;
    public bool HasDisplayOnRestrictedFestival {
      get { return hasDisplayOnRestrictedFestival; }
    }
    public bool DisplayOnRestrictedFestival {
      get { return displayOnRestrictedFestival_; }
    }
    #endregion

    #region Serialization
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      pb::ExtendableMessageLite<FestivalContent>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      // Type is written unconditionally, even when it is NONE, while fields 2 and 3 depend on
      // their Has flags.
      output.WriteEnum(1, (int) type_, type_);
      if (hasSwitchOffSecondsFromEnd) {
        output.WriteInt32(2, switchOffSecondsFromEnd_);
      }
      if (hasDisplayOnRestrictedFestival) {
        output.WriteBool(3, displayOnRestrictedFestival_);
      }
      // 536870912 is one above the largest legal field number, so every extension below that limit
      // is written after fields 1 to 3.
      extensionWriter.WriteUntil(536870912, output);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Must match WriteTo field by field. For example, type value 3 plus SwitchOffSecondsFromEnd
    /// 3600 with no display flag gives 2 bytes (tag plus one-byte enum) and 3 bytes (tag plus
    /// two-byte varint), a total of 5 bytes before extensions.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      if (hasSwitchOffSecondsFromEnd) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, switchOffSecondsFromEnd_);
      }
      if (hasDisplayOnRestrictedFestival) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, displayOnRestrictedFestival_);
      }
      size += ExtensionsSerializedSize;
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Presence flags must match first, and values are compared only when both sides have them.
    /// Whatever is left to compare is passed to the base class.
    /// </summary>
    public override bool Equals(object obj) {
      FestivalContent other = obj as FestivalContent;
      if (other == null) {
        return false;
      }
      if (type_ != other.type_) return false;
      if (hasSwitchOffSecondsFromEnd != other.hasSwitchOffSecondsFromEnd ||
          (hasSwitchOffSecondsFromEnd && !switchOffSecondsFromEnd_.Equals(other.switchOffSecondsFromEnd_))) return false;
      if (hasDisplayOnRestrictedFestival != other.hasDisplayOnRestrictedFestival ||
          (hasDisplayOnRestrictedFestival && !displayOnRestrictedFestival_.Equals(other.displayOnRestrictedFestival_))) return false;
      if (!base.Equals(other)) return false;
      return true;
    }

    /// <summary>
    /// The type is always printed with presence true. The optional fields pass their Has flags so
    /// the printer can tell set values from defaults.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("switchOffSecondsFromEnd", hasSwitchOffSecondsFromEnd, switchOffSecondsFromEnd_, writer);
      PrintField("displayOnRestrictedFestival", hasDisplayOnRestrictedFestival, displayOnRestrictedFestival_, writer);
      base.PrintTo(writer);
    }
    #endregion
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LotteryFestivalContent : pb::GeneratedMessageLite<LotteryFestivalContent> {
    /// <summary>
    /// The default has lotteryId 0.
    /// </summary>
    private static readonly LotteryFestivalContent defaultInstance = new LotteryFestivalContent(0);
    #region Extension registration
    /// <summary>
    /// Must equal the number given to Ext in Festival's static constructor.
    /// </summary>
    public const int ExtFieldNumber = 100;
    /// <summary>
    /// Stays null until Festival's static constructor assigns it, which this type's own static
    /// constructor forces.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.FestivalContent, global::Sh.Settings.LotteryFestivalContent> Ext;
    #endregion
    #region Constructors
    private LotteryFestivalContent() { }
    public LotteryFestivalContent(int _lotteryId) {
      lotteryId_ = _lotteryId;
    }
    /// <summary>
    /// Same tag loop as FestivalContent but with a single known field. A zero tag throws, an
    /// end-group tag returns, and anything else goes to ParseUnknownField.
    /// </summary>
    public LotteryFestivalContent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // There is no presence flag, so a stream without tag 8 leaves LotteryId at 0.
            input.ReadInt32(out lotteryId_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }
    /// <summary>
    /// Forces Festival's static constructor so that Ext is assigned before this type is used.
    /// </summary>
    static LotteryFestivalContent() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
    }
    #endregion
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new LotteryFestivalContent(input, extensionRegistry); }
    public static LotteryFestivalContent DefaultInstance { get { return defaultInstance; } }
    public override LotteryFestivalContent DefaultInstanceForType { get { return DefaultInstance; } }
    #region Fields
    private readonly int lotteryId_;
    public int LotteryId {
      get { return lotteryId_; }
    }
    #endregion

    #region Serialization
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      // Always written, even when 0, so output size never depends on the value being the default.
      output.WriteInt32(1, lotteryId_);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      // For example, lotteryId 5 costs 2 bytes (tag plus one-byte varint), and 300 costs 3 bytes
      // because it needs a two-byte varint.
      size += pb::CodedOutputStream.ComputeInt32Size(1, lotteryId_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Equality rests on LotteryId alone, since that is the only field.
    /// </summary>
    public override bool Equals(object obj) {
      LotteryFestivalContent other = obj as LotteryFestivalContent;
      if (other == null) {
        return false;
      }
      if (lotteryId_ != other.lotteryId_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("lotteryId", true, lotteryId_, writer);
    }
    #endregion
  }
  #endregion
}
