/*
 * Defines five immutable message types that each extend ChatMsgBody under their own extension
 * number (106, 107, 109, 110, 111), exposed through a static Ext field per type. A body is built
 * either from constructor arguments or by its stream constructor, which loops over protobuf tags,
 * stores known fields into readonly fields and hands unknown tags to ParseUnknownField.
 * CalcSerializedSize and WriteTo walk the fields in the same order with the same field numbers and
 * the same presence checks, so the reported size and the written bytes stay in step. Equals
 * compares field values, and GetHashCode returns 0 for every instance.
 */
using pb = global::Google.ProtocolBuffers;
using sc = global::System.Collections;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  /// <summary>
  /// Carries two varint fields: field 1 is an int32 place and field 2 a bool. Both are always
  /// written, even at 0 or false, so the default instance still serializes to 4 bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

  public sealed class TourneyWinMsgBody : pb::GeneratedMessageLite<TourneyWinMsgBody> {
    private TourneyWinMsgBody() {}
    public TourneyWinMsgBody(int _tourneyPlace, bool _hasChest) {
      tourneyPlace_ = _tourneyPlace;
      hasChest_ = _hasChest;
    }

    /// <summary>
    /// Shared default with place 0 and no chest; DefaultInstance and DefaultInstanceForType both
    /// return this one object.
    /// </summary>
    private static readonly TourneyWinMsgBody defaultInstance = new TourneyWinMsgBody(0, false);
    /// <summary>
    /// Reading Chat.Descriptor forces Chat's static initialization before this type's statics are
    /// used; the comparison result itself is discarded.
    /// </summary>
    static TourneyWinMsgBody() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Chat.Descriptor, null);
    }

    /// <summary>
    /// Field number under which this body is attached to ChatMsgBody as an extension.
    /// </summary>
    public const int ExtFieldNumber = 106;
    /// <summary>
    /// Has no initializer here, so it stays null until something assigns it.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.TourneyWinMsgBody> Ext;
    /// <summary>
    /// Returns a fresh instance parsed from input rather than changing this one, since every field
    /// is readonly.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneyWinMsgBody(input, extensionRegistry);
    }
    public static TourneyWinMsgBody DefaultInstance {
      get { return defaultInstance; }
    }

    public override TourneyWinMsgBody DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    /// <summary>
    /// Reads tags until the stream reports none left. Tag 8 is field 1 with varint wire type (1
    /// &lt;&lt; 3 | 0) and tag 16 is field 2 varint; a repeated field overwrites the earlier value.
    /// Tag 0 is never valid and throws, an end-group tag ends this message early, and any other tag
    /// goes to ParseUnknownField so its bytes are consumed rather than misread.
    /// </summary>
    public TourneyWinMsgBody(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out tourneyPlace_);
            break;
          }
          case 16: {
            input.ReadBool(out hasChest_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    private readonly int tourneyPlace_;
    public int TourneyPlace {
      get { return tourneyPlace_; }
    }
    
    private readonly bool hasChest_;
    public bool HasChest {
      get { return hasChest_; }
    }
    
    /// <summary>
    /// Emits fields in ascending field-number order. Example: place 3 with a chest gives the bytes
    /// 08 03 10 01.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, tourneyPlace_);
      output.WriteBool(2, hasChest_);
    }
    
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Sums tag-plus-value sizes: a place of 3 costs 2 bytes, while a negative place costs 11,
    /// because negative int32 values are sign-extended to 10 varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, tourneyPlace_);
      size += pb::CodedOutputStream.ComputeBoolSize(2, hasChest_);
      return size;
    }
    /// <summary>
    /// Always 0, so any two instances that Equals treats as equal also share a hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// True only for another TourneyWinMsgBody with the same place and chest flag; null or another
    /// type gives false.
    /// </summary>
    public override bool Equals(object obj) {
      TourneyWinMsgBody other = obj as TourneyWinMsgBody;
      if (other == null) return false;
      if (tourneyPlace_ != other.tourneyPlace_) return false;
      if (hasChest_ != other.hasChest_) return false;
      return true;
    }
    
    /// <summary>
    /// Both fields are flagged present, so they are printed even at their default values.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("tourneyPlace", true, tourneyPlace_, writer);
      PrintField("hasChest", true, hasChest_, writer);
    }
  }
  
  
  /// <summary>
  /// Pairs a string (field 1, length-delimited) with an int32 id (field 2, varint), attached to
  /// ChatMsgBody under extension number 107.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

  public sealed class EquipmentViewMsgBody : pb::GeneratedMessageLite<EquipmentViewMsgBody> {
    private EquipmentViewMsgBody() {}
    public EquipmentViewMsgBody(string _text, int _equipmentViewId) {
      text_ = _text;
      equipmentViewId_ = _equipmentViewId;
    }

    /// <summary>
    /// Default has a null text and id 0.
    /// </summary>
    private static readonly EquipmentViewMsgBody defaultInstance = new EquipmentViewMsgBody(null, 0);
    static EquipmentViewMsgBody() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Chat.Descriptor, null);
    }

    public const int ExtFieldNumber = 107;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.EquipmentViewMsgBody> Ext;
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new EquipmentViewMsgBody(input, extensionRegistry);
    }
    public static EquipmentViewMsgBody DefaultInstance {
      get { return defaultInstance; }
    }

    public override EquipmentViewMsgBody DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    /// <summary>
    /// Tag 10 is field 1 with length-delimited wire type (1 &lt;&lt; 3 | 2) and tag 16 is field 2
    /// varint; tag 0, end-group and unknown tags are handled as in TourneyWinMsgBody.
    /// </summary>
    public EquipmentViewMsgBody(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            input.ReadString(out text_);
            break;
          }
          case 16: {
            input.ReadInt32(out equipmentViewId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    private readonly string text_;
    public string Text {
      get { return text_; }
    }
    
    private readonly int equipmentViewId_;
    public int EquipmentViewId {
      get { return equipmentViewId_; }
    }
    
    /// <summary>
    /// Writes text then id. Example: text "ab" and id 5 give 0A 02 61 62 10 05, six bytes, the same
    /// count CalcSerializedSize returns.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, text_);
      output.WriteInt32(2, equipmentViewId_);
    }
    
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, text_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, equipmentViewId_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Texts compare by value, since != on two strings uses string equality; two null texts count
    /// as equal.
    /// </summary>
    public override bool Equals(object obj) {
      EquipmentViewMsgBody other = obj as EquipmentViewMsgBody;
      if (other == null) return false;
      if (text_ != other.text_) return false;
      if (equipmentViewId_ != other.equipmentViewId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("text", true, text_, writer);
      PrintField("equipmentViewId", true, equipmentViewId_, writer);
    }
  }
  
  /// <summary>
  /// Holds a string and an optional nested GemstoneEntry. Unlike the scalar fields, the nested
  /// message counts as absent when null, and HasGemstone reports exactly that.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

  public sealed class GemstoneMsgBody : pb::GeneratedMessageLite<GemstoneMsgBody> {
    private GemstoneMsgBody() {}
    public GemstoneMsgBody(string _text, global::Sh.Settings.GemstoneEntry _gemstone) {
      text_ = _text;
      gemstone_ = _gemstone;
    }

    /// <summary>
    /// Default has a null text and no gemstone.
    /// </summary>
    private static readonly GemstoneMsgBody defaultInstance = new GemstoneMsgBody(null, null);
    static GemstoneMsgBody() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Chat.Descriptor, null);
    }

    public const int ExtFieldNumber = 109;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.GemstoneMsgBody> Ext;
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GemstoneMsgBody(input, extensionRegistry);
    }
    public static GemstoneMsgBody DefaultInstance {
      get { return defaultInstance; }
    }

    public override GemstoneMsgBody DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    /// <summary>
    /// Tag 18 is field 2 with length-delimited wire type, read as an embedded GemstoneEntry with
    /// its DefaultInstance as the prototype. A second occurrence replaces the first entry rather
    /// than merging with it, because the result is assigned, not combined.
    /// </summary>
    public GemstoneMsgBody(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            input.ReadString(out text_);
            break;
          }
          case 18: {
            gemstone_ = input.ReadMessage<global::Sh.Settings.GemstoneEntry>(global::Sh.Settings.GemstoneEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    private readonly string text_;
    public string Text {
      get { return text_; }
    }
    
    private readonly global::Sh.Settings.GemstoneEntry gemstone_;
    public bool HasGemstone {
      get { return gemstone_ != null; }
    }
    public global::Sh.Settings.GemstoneEntry Gemstone {
      get { return gemstone_; }
    }
    
    /// <summary>
    /// The gemstone is written only when present, so a body without one carries just field 1;
    /// CalcSerializedSize makes the same null check.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, text_);
      if (gemstone_ != null) {
        output.WriteMessage(2, gemstone_);
      }
    }
    
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, text_);
      if (gemstone_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, gemstone_);
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Matches when the texts are equal and either both lack a gemstone or the gemstones compare
    /// equal; when only this side lacks one the first test fails, and in the reverse case the
    /// non-null gemstone's Equals decides.
    /// </summary>
    public override bool Equals(object obj) {
      GemstoneMsgBody other = obj as GemstoneMsgBody;
      if (other == null) return false;
      if (text_ != other.text_) return false;
      if (gemstone_ == null && other.gemstone_ != null || gemstone_ != null && !gemstone_.Equals(other.gemstone_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("text", true, text_, writer);
      // The gemstone is printed only when present.
      PrintField("gemstone", gemstone_ != null, gemstone_, writer);
    }
  }
  
  /// <summary>
  /// Has a string, an int32 id and an optional int32 count in field 3 whose presence is tracked
  /// separately in hasCount, because 1 is both the value when unset and a legal count.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

  public sealed class CraftPieceMsgBody : pb::GeneratedMessageLite<CraftPieceMsgBody> {
    private CraftPieceMsgBody() {}
    /// <summary>
    /// A null _count leaves hasCount false and count_ at its initializer value 1; any value,
    /// including 1, marks the count present.
    /// </summary>
    public CraftPieceMsgBody(string _text, int _craftPieceId, int? _count) {
      text_ = _text;
      craftPieceId_ = _craftPieceId;
      if (_count.HasValue) {
        count_ = _count.Value;
        hasCount = true;
      }
    }

    /// <summary>
    /// Built with count 1, so the default instance reports HasCount true and writes field 3, unlike
    /// a body built with a null count.
    /// </summary>
    private static readonly CraftPieceMsgBody defaultInstance = new CraftPieceMsgBody(null, 0, 1);
    static CraftPieceMsgBody() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Chat.Descriptor, null);
    }

    public const int ExtFieldNumber = 110;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.CraftPieceMsgBody> Ext;
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CraftPieceMsgBody(input, extensionRegistry);
    }
    public static CraftPieceMsgBody DefaultInstance {
      get { return defaultInstance; }
    }

    public override CraftPieceMsgBody DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    /// <summary>
    /// Tag 24 is field 3 varint, and hasCount takes ReadInt32's return value. When tag 24 never
    /// appears, count_ keeps 1 from its field initializer, which runs before this constructor body.
    /// </summary>
    public CraftPieceMsgBody(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            input.ReadString(out text_);
            break;
          }
          case 16: {
            input.ReadInt32(out craftPieceId_);
            break;
          }
          case 24: {
            hasCount = input.ReadInt32(out count_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    private readonly string text_;
    public string Text {
      get { return text_; }
    }
    
    private readonly int craftPieceId_;
    public int CraftPieceId {
      get { return craftPieceId_; }
    }
    
    private readonly bool hasCount;
    /// <summary>
    /// Count alone cannot tell an explicit 1 from no value; only HasCount can.
    /// </summary>
    private readonly int count_ = 1;
    public bool HasCount {
      get { return hasCount; }
    }
    public int Count {
      get { return count_; }
    }
    
    /// <summary>
    /// Field 3 goes out only when present. Example: text "x", id 7 and count 2 give 0A 01 78 10 07
    /// 18 02, seven bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, text_);
      output.WriteInt32(2, craftPieceId_);
      if (hasCount) {
        output.WriteInt32(3, count_);
      }
    }
    
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, text_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, craftPieceId_);
      if (hasCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, count_);
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Counts are compared only when both sides have one, so two bodies without a count are equal
    /// whatever count_ holds.
    /// </summary>
    public override bool Equals(object obj) {
      CraftPieceMsgBody other = obj as CraftPieceMsgBody;
      if (other == null) return false;
      if (text_ != other.text_) return false;
      if (craftPieceId_ != other.craftPieceId_) return false;
      if (hasCount != other.hasCount || (hasCount && !count_.Equals(other.count_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("text", true, text_, writer);
      PrintField("craftPieceId", true, craftPieceId_, writer);
      // The count is printed only when present.
      PrintField("count", hasCount, count_, writer);
    }
  }
  
  
  /// <summary>
  /// Same shape as EquipmentViewMsgBody: a string in field 1 and an int32 id in field 2, attached
  /// to ChatMsgBody under extension number 111.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

  public sealed class RuneMsgBody : pb::GeneratedMessageLite<RuneMsgBody> {
    private RuneMsgBody() {}
    public RuneMsgBody(string _text, int _runeId) {
      text_ = _text;
      runeId_ = _runeId;
    }

    private static readonly RuneMsgBody defaultInstance = new RuneMsgBody(null, 0);
    static RuneMsgBody() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Chat.Descriptor, null);
    }

    public const int ExtFieldNumber = 111;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.RuneMsgBody> Ext;
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RuneMsgBody(input, extensionRegistry);
    }
    public static RuneMsgBody DefaultInstance {
      get { return defaultInstance; }
    }

    public override RuneMsgBody DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    /// <summary>
    /// Reads tag 10 as the text and tag 16 as the id; tag 0 throws, an end-group tag stops parsing
    /// early and other tags go to ParseUnknownField.
    /// </summary>
    public RuneMsgBody(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            input.ReadString(out text_);
            break;
          }
          case 16: {
            input.ReadInt32(out runeId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    private readonly string text_;
    public string Text {
      get { return text_; }
    }
    
    private readonly int runeId_;
    public int RuneId {
      get { return runeId_; }
    }
    
    /// <summary>
    /// Both fields are written unconditionally, text first, so an id of 0 still costs 2 bytes on
    /// the wire.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, text_);
      output.WriteInt32(2, runeId_);
    }
    
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Example: text "ab" and id 300 give 4 + 3 = 7 bytes, since the string costs a tag, a length
    /// byte and two characters, and 300 needs two varint bytes after its one-byte tag.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, text_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, runeId_);
      return size;
    }
    /// <summary>
    /// Constant 0, which stays consistent with Equals for every pair of instances.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      RuneMsgBody other = obj as RuneMsgBody;
      if (other == null) return false;
      if (text_ != other.text_) return false;
      if (runeId_ != other.runeId_) return false;
      return true;
    }
    
    /// <summary>
    /// Prints both fields every time, even at default values.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("text", true, text_, writer);
      PrintField("runeId", true, runeId_, writer);
    }
  }
  
  
  #endregion
  
}
