/*
 * Defines two protocol buffer lite messages. Voting holds an id, a duration, a list of VoteVariant
 * entries, an icon and a description. VoteVariant holds an id, icon, big icon, title and
 * description. Each is built either from values or by reading a coded stream tag by tag, and each
 * writes its fields back in field-number order. Voting nests VoteVariant payloads under field 3,
 * parsing them through VoteVariant's default instance and sizing them with ComputeMessageSize. The
 * static class Voting in Sh.Settings.Proto is a separate holder whose Descriptor field both
 * message static constructors read.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Voting {
    #region Static variables
    internal static readonly object Descriptor;/* Empty descriptor */

    #endregion
    #region Extensions
    /// <summary>
    /// The body is empty, so calling this adds nothing to the registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Voting : pb::GeneratedMessageLite<Voting> {
    /// <summary>
    /// The shared default has zero id and duration and null strings; the null variants argument
    /// becomes the cached empty collection through the constructor below.
    /// </summary>
    private static readonly Voting defaultInstance = new Voting(0, 0, null, null, null);
    private int id_;
    private int duration_;
    /// <summary>
    /// The initializer runs before every constructor body, so a parsed message with no field 3
    /// still starts with an empty collection rather than null.
    /// </summary>
    private sco::ReadOnlyCollection<global::Sh.Settings.VoteVariant> variants_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.VoteVariant>();
    private string icon_;
    private string description_;

    /// <summary>
    /// Only reads the holder's Descriptor field and discards the comparison result.
    /// </summary>
    static Voting() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Voting.Descriptor, null);
    }
    private Voting() { }
    public Voting(
      int _id,
      int _duration,
      string _icon,
      string _description,
      scg::IList<global::Sh.Settings.VoteVariant> _variants) {
      this.id_ = _id;
      this.duration_ = _duration;
      // ReadOnlyCollection wraps the caller's list without copying it, so later changes to that
      // list show through VariantsList.
      this.variants_ = _variants == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.VoteVariant>() : new sco::ReadOnlyCollection<global::Sh.Settings.VoteVariant>(_variants);
      this.icon_ = _icon;
      this.description_ = _description;
    }
    public Voting(
        pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry) {
      // A tag is the field number shifted left by 3 combined with the wire type; for example 26 =
      // (3 << 3) | 2 is field 3, length-delimited.
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0x0:
            // Tag 0 never encodes a valid field, so parsing stops with an exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            // An end-group tag ends this message at once, returning before the variants fallback
            // below runs.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unknown fields are handed to ParseUnknownField instead of failing, so payloads with
            // extra field numbers still parse.
            this.ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadInt32(out duration_);
            break;
          }
          case 26: {
            // Assignment replaces any variants list read earlier for this tag in the same message.
            this.variants_ = input.ReadMessageArray(tag, global::Sh.Settings.VoteVariant.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            input.ReadString(out icon_);
            break;
          }
          case 42: {
            input.ReadString(out description_);
            break;
          }
        }
      }
      
      // Guarantees a non-null collection so VariantsNullOrEmpty, Equals and the Count check in
      // WriteTo can use it directly.
      if (variants_ == null) {
        this.variants_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.VoteVariant>();
      }
      input.CheckLastTagZero();
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Voting(input, extensionRegistry);
    }
    
    public static Voting DefaultInstance {
      get { return defaultInstance; }
    }
    public override Voting DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }
    
    public int Duration {
      get { return duration_; }
    }
    
    /// <summary>
    /// Only Count is read, so this depends on variants_ being non-null, which the initializer and
    /// the fallbacks supply.
    /// </summary>
    public bool VariantsNullOrEmpty {
      get { return variants_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.VoteVariant> VariantsList {
      get { return variants_; }
    }

    public string Icon {
      get { return icon_; }
    }
    
    public string Description {
      get { return description_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The computed size is discarded here; fields are written straight after.
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteInt32(2, duration_);
      // Variants are written only when present; the other four fields are written every time,
      // whatever their value.
      if (variants_ != null && variants_.Count > 0) {
        output.WriteMessageArray(3, variants_);
      }
      output.WriteString(4, icon_);
      output.WriteString(5, description_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums each field's tag-plus-payload size; for example id 5 as field 1 costs one tag byte plus
    /// one varint byte, giving 2, while a negative int32 takes 10 varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, duration_);
      if (variants_ != null) {
        foreach(global::Sh.Settings.VoteVariant element in variants_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      size += pb::CodedOutputStream.ComputeStringSize(4, icon_);
      size += pb::CodedOutputStream.ComputeStringSize(5, description_);
      return size;
    }
    
    /// <summary>
    /// A constant hash stays consistent with Equals, since every instance shares it.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      Voting other = obj as Voting;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (duration_ != other.duration_) return false;
      // If both refer to the same collection, for example the cached empty one, the element loop
      // is skipped. Otherwise counts and then each element must match in order.
      if(variants_ != other.variants_) {
        if(variants_.Count != other.variants_.Count) return false;
        for(int ix=0; ix < variants_.Count; ix++) {
          if(!variants_[ix].Equals(other.variants_[ix])) return false;
        }
      }
      // C# string != compares by value, and two null strings count as equal.
      if (icon_ != other.icon_) return false;
      if (description_ != other.description_) return false;
      return true;
    }
  
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("duration", true, duration_, writer);
      PrintField("variants", variants_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("description", true, description_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class VoteVariant : pb::GeneratedMessageLite<VoteVariant> {
    /// <summary>
    /// The default has id 0 and all four strings null.
    /// </summary>
    private static readonly VoteVariant defaultInstance = new VoteVariant(0, null, null, null, null);
    private int id_;
    private string icon_;
    private string bigIcon_;
    private string title_;
    private string description_;
    static VoteVariant() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Voting.Descriptor, null);
    }
    private VoteVariant() { }
    public VoteVariant(
      int _id,
      string _icon,
      string _bigIcon,
      string _title,
      string _description) {
      this.id_ = _id;
      this.icon_ = _icon;
      this.bigIcon_ = _bigIcon;
      this.title_ = _title;
      this.description_ = _description;
    }
    public VoteVariant(
        pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry) {
      // Field 1 is a varint (tag 8). Fields 2 to 5 are strings with tags 18, 26, 34 and 42; here
      // 26 means bigIcon, unlike in Voting where it means variants.
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0x0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            this.ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            input.ReadString(out icon_);
            break;
          }
          case 26: {
            input.ReadString(out bigIcon_);
            break;
          }
          case 34: {
            input.ReadString(out title_);
            break;
          }
          case 42: {
            input.ReadString(out description_);
            break;
          }
        }
      }
      
      
      // With no list field there is no null fallback to apply before the final tag check.
      input.CheckLastTagZero();
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new VoteVariant(input, extensionRegistry);
    }
    
    public static VoteVariant DefaultInstance {
      get { return defaultInstance; }
    }
    public override VoteVariant DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }
    
    public string Icon {
      get { return icon_; }
    }
    
    public string BigIcon {
      get { return bigIcon_; }
    }
    
    public string Title {
      get { return title_; }
    }
    
    public string Description {
      get { return description_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteString(2, icon_);
      output.WriteString(3, bigIcon_);
      output.WriteString(4, title_);
      output.WriteString(5, description_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// For example, a title of "Go" as field 4 adds one tag byte, one length byte and two content
    /// bytes, giving 4.
    /// </summary>
    private int CalcSerializedSize() {
      
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeStringSize(2, icon_);
      size += pb::CodedOutputStream.ComputeStringSize(3, bigIcon_);
      size += pb::CodedOutputStream.ComputeStringSize(4, title_);
      size += pb::CodedOutputStream.ComputeStringSize(5, description_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Messages are equal only if all five fields match, with strings compared by value.
    /// </summary>
    public override bool Equals(object obj) {
      VoteVariant other = obj as VoteVariant;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (icon_ != other.icon_) return false;
      if (bigIcon_ != other.bigIcon_) return false;
      if (title_ != other.title_) return false;
      if (description_ != other.description_) return false;
      return true;
    }
  
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("bigIcon", true, bigIcon_, writer);
      PrintField("title", true, title_, writer);
      PrintField("description", true, description_, writer);
    }
  }
  
  #endregion
  
}
#endregion Designer generated code
