/*
 * Declares three small immutable protocol buffer messages, ClanDuelSettings, ClanEmblemFrame and
 * ClanEmblemBack, together with the static holder ClanEmblemsAndColors. Each message is parsed by
 * a tag loop in its stream constructor, always writes all of its fields, computes its size from
 * the same fields, and compares field by field in Equals. ClanDuelSettings' static constructor
 * touches Clan.Descriptor, and the two emblem classes touch ClanEmblemsAndColors.Descriptor, so
 * that class's static initialisation runs before they are used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  
  #region Messages
  /// <summary>
  /// Holds a single int, BidLifetime, which is 0 when built by the default or private constructor
  /// or when field 1 is absent from the input.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanDuelSettings : pb::GeneratedMessageLite<ClanDuelSettings> {
    private ClanDuelSettings() { }

    public ClanDuelSettings(int _bidLifetime) {
      bidLifetime_ = _bidLifetime;
    }

    /// <summary>
    /// Only tag 8, which is field 1 stored as a varint, is read. Tag 0 throws, an end-group tag
    /// returns, and every other tag goes to ParseUnknownField.
    /// </summary>
    public ClanDuelSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out bidLifetime_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanDuelSettings(input, extensionRegistry);
    }
    private static readonly ClanDuelSettings defaultInstance = new ClanDuelSettings(0);
    /// <summary>
    /// Reading Clan.Descriptor runs Clan's static initialisation first. The comparison's result is
    /// discarded.
    /// </summary>
    static ClanDuelSettings() {
      object.ReferenceEquals(Clan.Descriptor, null);
    }
    
    public static ClanDuelSettings DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override ClanDuelSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int bidLifetime_;
    public int BidLifetime {
      get { return bidLifetime_; }
    }
    
    /// <summary>
    /// BidLifetime is written even when it is 0, so every encoding has at least a tag byte and one
    /// value byte.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, bidLifetime_);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// One tag byte plus the varint length of BidLifetime. For example, 300 needs 2 varint bytes,
    /// since it is at least 128 but below 16384, so the total is 3; a negative value takes 10
    /// varint bytes, so 11 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, bidLifetime_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      ClanDuelSettings other = obj as ClanDuelSettings;
      if (other == null) return false;
      if (bidLifetime_ != other.bidLifetime_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("bidLifetime", true, bidLifetime_, writer);
    }
  }
  #endregion
  
}

namespace Sh.Settings.Proto {
  /// <summary>
  /// Holder whose Descriptor the emblem messages read in their static constructors. It registers no
  /// extensions.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ClanEmblemsAndColors {
    
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    
    #region Static variables
    internal static readonly object Descriptor;
    /// <summary>
    /// Descriptor is always null, so the comparisons in the emblem static constructors only serve
    /// to run this initialiser.
    /// </summary>
    static ClanEmblemsAndColors() {
      Descriptor = null;
    }
    #endregion
    
  }
  
}
namespace Sh.Settings {
  /// <summary>
  /// Holds a single int Id in field 1. Parsing, writing and equality follow the same one-field
  /// pattern as ClanDuelSettings.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanEmblemFrame : pb::GeneratedMessageLite<ClanEmblemFrame> {
    private ClanEmblemFrame() { }

    public ClanEmblemFrame(int _id) {
      id_ = _id;
    }

    public ClanEmblemFrame(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
        }
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanEmblemFrame(input, extensionRegistry);
    }
    private static readonly ClanEmblemFrame defaultInstance = new ClanEmblemFrame(0);
    /// <summary>
    /// Touching ClanEmblemsAndColors.Descriptor runs that class's static constructor first. The
    /// comparison's result is discarded.
    /// </summary>
    static ClanEmblemFrame() {
      object.ReferenceEquals(global::Sh.Settings.Proto.ClanEmblemsAndColors.Descriptor, null);
    }
    
    public static ClanEmblemFrame DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override ClanEmblemFrame DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int id_;
    public int Id {
      get { return id_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      ClanEmblemFrame other = obj as ClanEmblemFrame;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
    }
  }
  
  /// <summary>
  /// Holds an Id, an IconName string and a ClanColor int in fields 1, 2 and 3. It is immutable once
  /// built.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanEmblemBack : pb::GeneratedMessageLite<ClanEmblemBack> {
    private ClanEmblemBack() { }

    /// <summary>
    /// Stores the icon name exactly as given, including null, with no check.
    /// </summary>
    public ClanEmblemBack(int _id, string _iconName, int _clanColor) {
      id_ = _id;
      iconName_ = _iconName;
      clanColor_ = _clanColor;
    }

    /// <summary>
    /// 8 and 24 are fields 1 and 3 as varints, and 18 = (2 &lt;&lt; 3) | 2 is field 2 as a
    /// length-delimited string.
    /// </summary>
    public ClanEmblemBack(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadString(out iconName_);
            break;
          }
          case 24: {
            input.ReadInt32(out clanColor_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanEmblemBack(input, extensionRegistry);
    }
    /// <summary>
    /// The default instance has id 0, a null icon name and colour 0.
    /// </summary>
    private static readonly ClanEmblemBack defaultInstance = new ClanEmblemBack(
      0,
      null,
      0
    );
    static ClanEmblemBack() {
      object.ReferenceEquals(global::Sh.Settings.Proto.ClanEmblemsAndColors.Descriptor, null);
    }
    
    public static ClanEmblemBack DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override ClanEmblemBack DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int id_;
    public int Id {
      get { return id_; }
    }
    
    private readonly string iconName_;
    public string IconName {
      get { return iconName_; }
    }
    
    private readonly int clanColor_;
    public int ClanColor {
      get { return clanColor_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteString(2, iconName_);
      output.WriteInt32(3, clanColor_);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// The string field costs a tag byte, a length prefix and its UTF-8 bytes. For example, id 7,
    /// IconName "abc" and ClanColor 5 give 2 + (1 + 1 + 3) + 2 = 9 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;      
      if (true) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      }      
      size += pb::CodedOutputStream.ComputeStringSize(2, iconName_);
      if (true) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, clanColor_);
      }      
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// The string != operator compares icon names by value, not by reference, so two null names
    /// count as equal.
    /// </summary>
    public override bool Equals(object obj) {
      ClanEmblemBack other = obj as ClanEmblemBack;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (iconName_ != other.iconName_) return false;
      if (clanColor_ != other.clanColor_) return false;
      return true;
    }
    /// <summary>
    /// Prints all three fields in field order.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("iconName", true, iconName_, writer);
      PrintField("clanColor", true, clanColor_, writer);
    }
    #region Lite runtime methods
    #endregion
    
  }
  #endregion
}
