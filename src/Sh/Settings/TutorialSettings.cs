/*
 * Holds a read-only list of Tutorial messages and converts it to and from protocol buffer wire
 * format, where the list is repeated field 1. The parsing constructor reads tags in a loop: it
 * collects field 1 and hands any other field to ParseUnknownField. WriteTo emits the list, while
 * SerializedSize and Equals walk the same elements. When the list is absent, it is replaced by a
 * shared empty read-only collection, so the members that follow can rely on it not being null.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {

  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialSettings : pb::GeneratedMessageLite<TutorialSettings> {
    /// <summary>
    /// Built with a null list, so the default instance holds the cached empty collection.
    /// </summary>
    private static readonly TutorialSettings defaultInstance = new TutorialSettings((scg::IList<global::Sh.Settings.Tutorial>)null);
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Tutorial> tutorials_;

    public TutorialSettings(scg::IList<global::Sh.Settings.Tutorial> _tutorials) {
      // ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to
      // that list show through.
      tutorials_ = _tutorials == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Tutorial>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Tutorial>(_tutorials);
    }

    public TutorialSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Field numbers start at 1, so a zero tag can never be valid.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it is embedded as a group.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1 with the length-delimited wire type: (1 << 3) | 2 = 10.
          case 10: {
            tutorials_ = input.ReadMessageArray<global::Sh.Settings.Tutorial>(tag, global::Sh.Settings.Tutorial.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // This applies when the input had no field 1.
      if (tutorials_ == null) {
        tutorials_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Tutorial>();
      }
      input.CheckLastTagZero();
    }

    static TutorialSettings() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
    }

    #region pb::GeneratedMessageLite<TutorialSettings> methods

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialSettings(input, extensionRegistry);
    }

    public static TutorialSettings DefaultInstance {
      get { return defaultInstance; }
    }

    public override global::Sh.Settings.TutorialSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Only Count is checked, which depends on the list never being null.
    /// </summary>
    public bool TutorialsNullOrEmpty {
      get {
        return tutorials_.Count == 0;
      }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Tutorial> TutorialsList {
      get { return tutorials_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes no bytes.
      if ((tutorials_ != null) && (tutorials_.Count > 0)) {
        output.WriteMessageArray(1, tutorials_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      if (tutorials_ != null) {
        foreach (global::Sh.Settings.Tutorial element in tutorials_) {
          // Each element adds its tag, its length prefix and its message bytes.
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }

  /// <summary>
  /// Every instance hashes to 0, so equal instances always get equal hashes.
  /// </summary>
  public override int GetHashCode() {
    return 0;
  }

  public override bool Equals(object obj) {
    TutorialSettings other = obj as TutorialSettings;
    if (other == null) {
      return false;
    }
    // If both share one collection, they are equal without checking elements; otherwise elements
    // are compared in order.
    if (tutorials_ != other.tutorials_) {
      if (tutorials_.Count != other.tutorials_.Count) {
        return false;
      }
      for (int i = 0; i < tutorials_.Count; i++) {
        if (!tutorials_[i].Equals(other.tutorials_[i])) {
          return false;
        }
      }
    }
    return true;
  }
  
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("tutorials", tutorials_, writer);
    }
    #endregion
    
  }

  #endregion
  
}

#endregion Designer generated code
