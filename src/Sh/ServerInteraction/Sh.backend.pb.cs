/*
 * Defines two immutable message types, AdminMessage and AccountData, that are built either from
 * constructor arguments or by reading protocol-buffer tags from a coded input stream, and that
 * write themselves back with the same field numbers. Each type keeps a static default instance,
 * reports its encoded size, compares field by field, and prints its fields by name. AdminMessage
 * also tracks whether its optional Undeletable flag was present, and carries a read-only list of
 * excluded client version strings that is never left null once construction finishes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scoc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AdminMessage : pb::GeneratedMessageLite<AdminMessage> {
    private AdminMessage() {
      excludedClientVersions_ = pb::ReadOnlyCollectionsCache.Get<string>();
    }
    /// <summary>
    /// Built once in the static constructor and returned by both DefaultInstance and
    /// DefaultInstanceForType.
    /// </summary>
    private static readonly AdminMessage defaultInstance;
    private readonly int id_;
    private readonly AdminMessage.Types.Category category_ = AdminMessage.Types.Category.MESSAGE;
    private readonly string header_;
    private readonly string text_;
    private readonly string img_;
    private readonly string vkLink_;
    private readonly string fbLink_;
    /// <summary>
    /// Presence flag for the optional field 13: WriteTo, CalcSerializedSize, Equals and PrintTo all
    /// consult it before using undeletable_.
    /// </summary>
    private readonly bool hasUndeletable;
    private readonly bool undeletable_;
    private readonly scoc::ReadOnlyCollection<string> excludedClientVersions_;

    public AdminMessage(int _id, AdminMessage.Types.Category _category, string _header, string _text, string _img, string _vkLink, string _fbLink, bool? _undeletable, scg::IList<string> _excludedClientVersions) {
      id_=_id;
      category_=_category;
      header_=_header;
      text_=_text;
      img_=_img;
      vkLink_=_vkLink;
      fbLink_=_fbLink;
      // A null argument leaves both undeletable_ and hasUndeletable false, so field 13 is neither
      // written nor counted in the size.
      if(_undeletable != null) {
        undeletable_=_undeletable.Value;
        hasUndeletable = true;
      }
      // A null list becomes the shared empty collection, so later code can read Count without a
      // null check.
      excludedClientVersions_ = _excludedClientVersions == null ? pb::ReadOnlyCollectionsCache.Get<string>() : new scoc::ReadOnlyCollection<string>(_excludedClientVersions);
    }

    /// <summary>
    /// Reads tags until the stream ends or an end-group tag arrives; this constructor does not
    /// chain to the private one, so excludedClientVersions_ starts null here.
    /// </summary>
    public AdminMessage(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Each case value is the field number shifted left three bits, OR'd with the wire type,
          // e.g. 8 = (1<<3)|0 for varint field 1 and 26 = (3<<3)|2 for length-delimited field 3.
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadEnum<AdminMessage.Types.Category>(ref category_);
            break;
          }
          case 26: {
            input.ReadString(out header_);
            break;
          }
          case 34: {
            input.ReadString(out text_);
            break;
          }
          case 42: {
            input.ReadString(out img_);
            break;
          }
          case 50: {
            input.ReadString(out vkLink_);
            break;
          }
          case 58: {
            input.ReadString(out fbLink_);
            break;
          }
          // 104 = (13<<3)|0. The value the read call returns becomes the presence flag.
          case 104: {
            hasUndeletable = input.ReadBool(out undeletable_);
            break;
          }
          // 122 = (15<<3)|2. Each occurrence of this tag assigns the field anew from the read
          // call's result.
          case 122: {
            excludedClientVersions_ = input.ReadStringArray(tag);
            break;
          }
        }
      }

      // Covers input that never carried field 15, keeping the non-null rule that
      // ExcludedClientVersionsNullOrEmpty relies on.
      if (excludedClientVersions_ == null) {
        excludedClientVersions_ = pb::ReadOnlyCollectionsCache.Get<string>();
      }
      input.CheckLastTagZero();
    }

    static AdminMessage() {
      // Passing false instead of null means the default instance reports HasUndeletable as true
      // with Undeletable false.
      defaultInstance = new AdminMessage(0, AdminMessage.Types.Category.MESSAGE, null, null, null, null, null, false, null);
      // Touching a static member of Proto forces that class's static initialization before the
      // default instance is handed out.
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.AdminMessage.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AdminMessage(input, extensionRegistry);
    }

    public static AdminMessage DefaultInstance {
      get { return defaultInstance; }
    }

    public override AdminMessage DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int Id {
      get { return id_; }
    }

    public AdminMessage.Types.Category Category {
      get { return category_; }
    }

    public string Header {
      get { return header_; }
    }

    public string Text {
      get { return text_; }
    }

    public string Img {
      get { return img_; }
    }

    public string VkLink {
      get { return vkLink_; }
    }

    public string FbLink {
      get { return fbLink_; }
    }

    public bool HasUndeletable {
      get { return hasUndeletable; }
    }
    public bool Undeletable {
      get { return undeletable_; }
    }

    /// <summary>
    /// Reads Count directly: every constructor sets the field, so it is never null.
    /// </summary>
    public bool ExcludedClientVersionsNullOrEmpty {
      get { return excludedClientVersions_.Count == 0; }
    }

    public scoc::ReadOnlyCollection<string> ExcludedClientVersionsList {
      get { return excludedClientVersions_; }
    }

    /// <summary>
    /// Fields are written in ascending field-number order. Fields 1 to 7 are written
    /// unconditionally, field 13 only when present, and field 15 only when the list is non-empty.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, id_);
      output.WriteEnum(2, (int) category_, category_);
      output.WriteString(3, header_);
      output.WriteString(4, text_);
      output.WriteString(5, img_);
      output.WriteString(6, vkLink_);
      output.WriteString(7, fbLink_);
      if (hasUndeletable) {
        output.WriteBool(13, undeletable_);
      }
      if (excludedClientVersions_ != null && excludedClientVersions_.Count > 0) {
        output.WriteStringArray(15, excludedClientVersions_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Mirrors WriteTo field by field, so the total must change whenever WriteTo does.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      }
      {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Category);
      }
      {
        size += pb::CodedOutputStream.ComputeStringSize(3, header_);
      }
      {
        size += pb::CodedOutputStream.ComputeStringSize(4, text_);
      }
      {
        size += pb::CodedOutputStream.ComputeStringSize(5, img_);
      }
      {
        size += pb::CodedOutputStream.ComputeStringSize(6, vkLink_);
      }
      {
        size += pb::CodedOutputStream.ComputeStringSize(7, fbLink_);
      }
      if (hasUndeletable) {
        size += pb::CodedOutputStream.ComputeBoolSize(13, undeletable_);
      }
      {
        // Each list element costs its length-prefixed payload plus one tag byte, because tag 122
        // fits in a single varint byte. Example: two elements of 3 and 5 ASCII chars give
        // (1+3)+(1+5)+2·1 = 12 bytes.
        int dataSize = 0;
        foreach (string element in ExcludedClientVersionsList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        size += 1 * excludedClientVersions_.Count;
      }
      return size;
    }

    public override int GetHashCode() {
      // A constant keeps equal messages hashing alike, since Equals compares contents.
      return 0;
    }
    public override bool Equals(object obj) {
      AdminMessage other = obj as AdminMessage;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (category_ != other.category_) return false;
      // C# string != compares values, so two distinct string objects with the same text count as
      // equal; null equals only null.
      if (header_ != other.header_) return false;
      if (text_ != other.text_) return false;
      if (img_ != other.img_) return false;
      if (vkLink_ != other.vkLink_) return false;
      if (fbLink_ != other.fbLink_) return false;
      // When both lack field 13, their stored values are ignored, so a message with absent
      // Undeletable equals another with absent Undeletable.
      if (hasUndeletable != other.hasUndeletable || (hasUndeletable && !undeletable_.Equals(other.undeletable_))) return false;
      // Reference-equal lists, including the shared empty collection, skip the element loop.
      // Otherwise lengths and then each element are compared in order.
      if (!object.ReferenceEquals(excludedClientVersions_, other.excludedClientVersions_)) {
        if(excludedClientVersions_.Count != other.excludedClientVersions_.Count) return false;
        for (int ix=0; ix < excludedClientVersions_.Count; ix++) {
          if(excludedClientVersions_[ix] != other.excludedClientVersions_[ix]) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("category", true, category_, writer);
      PrintField("header", true, header_, writer);
      PrintField("text", true, text_, writer);
      PrintField("img", true, img_, writer);
      PrintField("vkLink", true, vkLink_, writer);
      PrintField("fbLink", true, fbLink_, writer);
      // hasUndeletable is passed as the presence argument, so the field is printed only when it
      // was set.
      PrintField("undeletable", hasUndeletable, undeletable_, writer);
      PrintField<string>("excludedClientVersions", excludedClientVersions_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// No member has value 0, which is why category_ gets MESSAGE as its initializer instead of
      /// relying on the enum default.
      /// </summary>
      public enum Category {
        MESSAGE = 1,
        NEWS = 2,
        FEATURE = 3,
      }
      
    }
    #endregion
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AccountData : pb::GeneratedMessageLite<AccountData> {
    private AccountData() { }
    /// <summary>
    /// Set once by the static constructor to an instance with null strings and type WINDOWS.
    /// </summary>
    private static readonly AccountData defaultInstance;
    private readonly string account_;
    private readonly AccountType type_ = AccountType.WINDOWS;
    private readonly string nick_;

    /// <summary>
    /// nick is optional; when omitted it stays null and WriteTo still writes field 3.
    /// </summary>
    public AccountData(string _account, AccountType _type, string _nick = null) {
      account_=_account;
      type_=_type;
      nick_=_nick;
    }

    /// <summary>
    /// Same loop as AdminMessage: tags 10, 16 and 26 are fields 1 to 3 with wire types 2, 0 and 2.
    /// Unknown tags go to ParseUnknownField, and an end-group tag stops reading.
    /// </summary>
    public AccountData(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadString(out account_);
            break;
          }
          case 16: {
            input.ReadEnum<AccountType>(ref type_);
            break;
          }
          case 26: {
            input.ReadString(out nick_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    static AccountData() {
      defaultInstance = new AccountData(null, AccountType.WINDOWS, null);
      // Reading Authorization.Descriptor forces Authorization's static initialization when this
      // type is first used.
      object.ReferenceEquals(Authorization.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AccountData(input, extensionRegistry);
    }

    public static AccountData DefaultInstance {
      get { return defaultInstance; }
    }

    public override AccountData DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public string Account {
      get { return account_; }
    }

    public AccountType Type {
      get { return type_; }
    }

    public string Nick {
      get { return nick_; }
    }

    /// <summary>
    /// Writes all three fields in field-number order, matching the three terms summed in
    /// CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteString(1, account_);
      output.WriteEnum(2, (int) type_, type_);
      output.WriteString(3, nick_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      {
        size += pb::CodedOutputStream.ComputeStringSize(1, account_);
      }
      {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Type);
      }
      {
        size += pb::CodedOutputStream.ComputeStringSize(3, nick_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares account, type and nick by value; any single difference makes the instances unequal.
    /// </summary>
    public override bool Equals(object obj) {
      AccountData other = obj as AccountData;
      if (other == null) return false;
      if (account_ != other.account_) return false;
      if (type_ != other.type_) return false;
      if (nick_ != other.nick_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("account", true, account_, writer);
      PrintField("type", true, type_, writer);
      PrintField("nick", true, nick_, writer);
    }
  }

  #endregion
}

#endregion Designer generated code
