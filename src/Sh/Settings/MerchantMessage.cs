// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// A travelling merchant: its goods by category and how it looks.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Merchant : pb::GeneratedMessageLite<Merchant> {
    /// <summary>
    /// Shared instance with id 0, the empty category collection and no visual. DefaultInstance and
    /// DefaultInstanceForType both return it.
    /// </summary>
    private static readonly Merchant defaultInstance = new Merchant(0, null, null);

    private readonly int id_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Category> categories_;
    private readonly global::Sh.Settings.MobSkeletonVisual visual_;

    private Merchant() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public Merchant(int _id, scg::IList<global::Sh.Settings.Category> _categories = null, global::Sh.Settings.MobSkeletonVisual _visual = null) {
      id_ = _id;
      // ReadOnlyCollection wraps the list rather than copying it, so later changes to the caller's
      // list show through CategoriesList.
      categories_ = _categories == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Category>() : new sco::ReadOnlyCollection<global::Sh.Settings.Category>(_categories);
      visual_ = _visual;
    }

    /// <summary>
    /// The fields are readonly yet filled through out parameters, which C# permits only inside a
    /// constructor, so parsing must stay here. A field absent from the stream keeps its type
    /// default: id 0 and visual null.
    /// </summary>
    public Merchant(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A tag of 0 never names a field, so the read fails with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it sits inside a group. Any other unmatched
            // tag goes to ParseUnknownField and leaves the known fields untouched.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 with wire type 0 (varint): 1 << 3 | 0 = 8.
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          // Tag 18 is field 2 with wire type 2 (length-delimited): 2 << 3 | 2 = 18.
          case 18: {
            categories_ = input.ReadMessageArray<global::Sh.Settings.Category>(tag, global::Sh.Settings.Category.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 26 is field 3, length-delimited: 3 << 3 | 2 = 26. A second occurrence replaces the
          // earlier visual because the result is assigned, not merged.
          case 26: {
            visual_ = input.ReadMessage<global::Sh.Settings.MobSkeletonVisual>(global::Sh.Settings.MobSkeletonVisual.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // With no field-2 entry the list is still null here. Swapping in the shared empty collection
      // keeps Count in WriteTo, SerializedSize and Equals from dereferencing null.
      if (categories_ == null) {
        categories_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Category>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Merchant(input, extensionRegistry);
    }

    public static Merchant DefaultInstance {
      get { return defaultInstance; }
    }

    public override Merchant DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int IdFieldNumber = 1;
    public int Id {
      get { return id_; }
    }

    public const int CategoriesFieldNumber = 2;
    public sco::ReadOnlyCollection<global::Sh.Settings.Category> CategoriesList {
      get { return categories_; }
    }
    public int CategoriesCount {
      get { return categories_.Count; }
    }
    public bool CategoriesNullOrEmpty {
      get { return categories_.Count == 0; }
    }

    public const int VisualFieldNumber = 3;
    public global::Sh.Settings.MobSkeletonVisual Visual {
      get { return visual_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Id is written even when 0, so a default merchant still emits field 1.
      output.WriteInt32(1, id_);
      if (categories_.Count > 0) {
        output.WriteMessageArray(2, categories_);
      }
      if (visual_ != null) {
        output.WriteMessage(3, visual_);
      }
    }

    public override int SerializedSize {
      get {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
        // Each category adds its own tagged size. With no categories nothing is added, in step
        // with WriteTo skipping the field.
        foreach (global::Sh.Settings.Category element in categories_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
        size += pb::CodedOutputStream.ComputeMessageSize(3, visual_);
        return size;
      }
    }

    /// <summary>
    /// Every instance hashes to 0, so hashed collections tell instances apart by Equals alone.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      Merchant other = obj as Merchant;
      if (other == null) return false;
      if (!object.Equals(id_, other.id_)) return false;
      // Categories compare position by position, so the same categories in another order are
      // unequal. Two null visuals count as equal.
      if (categories_.Count != other.categories_.Count) return false;
      for (int i = 0; i < categories_.Count; i++) {
        if (!object.Equals(categories_[i], other.categories_[i])) return false;
      }
      if (!object.Equals(visual_, other.visual_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("categories", categories_, writer);
      PrintField("visual", true, visual_, writer);
    }
  }
}
