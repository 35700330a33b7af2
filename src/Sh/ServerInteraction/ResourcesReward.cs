/*
 * Wraps an optional Settings.Resources message as field 1 of an immutable protocol buffer, which
 * Proto.Reward registers as extension 100 of Settings.Reward. A non-null reference signals
 * presence. The parsing constructor fills it from tag 10, and WriteTo, CalcSerializedSize and
 * Equals skip or compare the field through that null check.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ResourcesReward : pb::GeneratedMessageLite<ResourcesReward> {
    private ResourcesReward() {}
    
    /// <summary>
    /// This field initializer runs before the static constructor body. DefaultInstance is therefore
    /// already set when Proto.Reward's static constructor, triggered just below, reads it to build
    /// Ext.
    /// </summary>
    private static readonly ResourcesReward defaultInstance = new ResourcesReward((global::Sh.Settings.Resources) null);

    static ResourcesReward() {
      // Touching Proto.Reward.Descriptor runs that class's static constructor, which assigns Ext
      // for this reward type and every other reward type listed there.
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Reward.Descriptor, null);
    }

    public ResourcesReward(global::Sh.Settings.Resources _resources) {
    resources_ = _resources;
    }

    public ResourcesReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case  0: {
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
          // Tag 10 is field 1 (1*8) with wire type 2, length-delimited. A repeated occurrence
          // replaces the earlier message, since each read is a plain assignment.
          case  10: {
            resources_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ResourcesReward(input, extensionRegistry);
    }

    public static ResourcesReward DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ResourcesReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int ExtFieldNumber = 100;
    /// <summary>
    /// Stays null until Proto.Reward's static constructor assigns it, using the same number that
    /// ExtFieldNumber holds.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Reward,ResourcesReward> Ext;
    
    private readonly global::Sh.Settings.Resources resources_;

    public global::Sh.Settings.Resources Resources {
      get { return resources_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (resources_ != null) {
        output.WriteMessage(1, resources_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (resources_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, resources_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ResourcesReward other = obj as ResourcesReward;
      if (other == null) return false;
      // Two null references are equal; otherwise the comparison is delegated to Resources.Equals.
      if (resources_ == null && other.resources_ != null || resources_ != null && !resources_.Equals(other.resources_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("resources", true, resources_, writer);
    }
  }
  
  #endregion
}
