/*
 * Holds a festival settings message read from protocol buffer data: an integer id plus read-only
 * lists of restrictions and content entries. All three fields are readonly and are set only in
 * constructors. The list constructor and the end of stream parsing put a cached empty collection
 * in place of a missing list, so the NullOrEmpty properties can just check Count. The stream
 * constructor fills the fields from tagged input. WriteTo and CalcSerializedSize emit and measure
 * the same three field numbers, and Equals compares the id and both lists element by element.
 */
#pragma warning disable 1591, 0612

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class Festival : pb::GeneratedMessageLite<Festival> {
    /// <summary>
    /// Shared message with id 0 and two empty lists, built once in the static constructor and
    /// returned by DefaultInstance.
    /// </summary>
    private static readonly Festival defaultInstance;

    private readonly int id_;

    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Restriction> restrictions_;
    public bool RestrictionsNullOrEmpty {
      get { return restrictions_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Restriction> RestrictionsList {
      get { return restrictions_; }
    }
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.FestivalContent> content_;
    public bool ContentNullOrEmpty {
      get { return content_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.FestivalContent> ContentList {
      get { return content_; }
    }

    static Festival() {
      defaultInstance = new Festival(0, null, null);
      // Reading the generated descriptor forces its class to be initialised along with this one;
      // the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Festival.Descriptor, null);
    }

    private Festival() {
      restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      content_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FestivalContent>();
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Field 1 is written even when the id is 0, matching CalcSerializedSize, which always counts
      // it. Empty lists write nothing.
      output.WriteInt32(1, id_);
      if (restrictions_ != null && restrictions_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.Restriction>(2, restrictions_);
      }
      if (content_ != null && content_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.FestivalContent>(3, content_);
      }
    }

    public Festival(int _id,scg::IList<global::Sh.Settings.Restriction> _restrictions,scg::IList<global::Sh.Settings.FestivalContent> _content) {
      id_ = _id;

      // A null list becomes the cached empty collection. Otherwise the caller's list is wrapped,
      // not copied, so later changes to that list show through.
      restrictions_ = _restrictions == null
        ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>()
        : new sco::ReadOnlyCollection<global::Sh.Settings.Restriction>(_restrictions);
      content_ = _content == null
        ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FestivalContent>()
        : new sco::ReadOnlyCollection<global::Sh.Settings.FestivalContent>(_content);
    }

    public Festival(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag packs the field number and wire type as number*8+type: 8 is field 1 as a varint,
      // and 18 and 26 are fields 2 and 3, length-delimited.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0:
            // Tag 0 is never valid in protocol buffer data, so parsing fails here.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            // An end-group tag means this message was read as a group and its end has been
            // reached, so parsing stops.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }

            // Fields with other numbers are passed to ParseUnknownField instead of failing the
            // parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            restrictions_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            content_ = input.ReadMessageArray<global::Sh.Settings.FestivalContent>(tag, global::Sh.Settings.FestivalContent.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // A repeated field absent from the input leaves its list null, so it is set to the cached
      // empty collection to keep the Count checks working.
      if (restrictions_ == null) {
        restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      }
      if (content_ == null) {
        content_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FestivalContent>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Festival(input, extensionRegistry);
    }

    public override Festival DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public static Festival DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public int Id {
      get { return id_; }
    }

    public override bool Equals(object obj) {
      Festival other = obj as Festival;
      if (other == null) {
        return false;
      }
      // Messages with different ids are never equal, whatever their lists hold.
      if (Id != other.Id) return false;
      // Reference equality skips the list comparison, for example when both hold the same cached
      // empty collection. Otherwise the lists must match in length and order, so [a,b] and [b,a]
      // differ.
      if (!object.ReferenceEquals(restrictions_, other.restrictions_)) {
        if (restrictions_.Count != other.restrictions_.Count) {
          return false;
        }
        for (int ix = 0; ix < restrictions_.Count; ix++) {
          if (!restrictions_[ix].Equals(other.restrictions_[ix])) {
            return false;
          }
        }
      }
      if (!object.ReferenceEquals(content_, other.content_)) {
        if (content_.Count != other.content_.Count) {
          return false;
        }
        for (int ix = 0; ix < content_.Count; ix++) {
          if (!content_[ix].Equals(other.content_[ix])) {
            return false;
          }
        }
      }
      return true;
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each repeated element adds its own tag and length-prefixed size, so two restrictions add two
    /// ComputeMessageSize terms.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
      if (restrictions_ != null) {
        foreach (global::Sh.Settings.Restriction element in restrictions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (content_ != null) {
        foreach (global::Sh.Settings.FestivalContent element in content_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Prints the id and both lists under their protocol field names.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, Id, writer);
      PrintField("restrictions", restrictions_, writer);
      PrintField("content", content_, writer);
    }
  }

  #endregion
}

#pragma warning restore 1591, 0612
