/*
 * Defines an immutable protobuf-lite message of view adjustments for a skeleton: a skeleton
 * string, an optional Vector3Float above-head adjustment, an optional PairFloat photo offset and
 * an optional float photo scale. It is built from values or by a stream constructor that switches
 * on wire tags. WriteTo and SerializedSize share CalcSerializedSize, and Equals and PrintTo follow
 * the same presence rules. The companion static class Proto.SkeletonViewAdjustment is read by the
 * message's static constructor only to run its own static setup, which sets Descriptor to null;
 * its RegisterAllExtensions adds nothing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SkeletonViewAdjustment : pb::GeneratedMessageLite<SkeletonViewAdjustment> {
    private SkeletonViewAdjustment() { }
    
    /// <summary>
    /// Presence for the two nested messages is simply being non-null, while the scale's flag is set
    /// only when a non-null value is passed.
    /// </summary>
    public SkeletonViewAdjustment(string _skeleton,
      global::Sh.Settings.Vector3Float _aboveHeadAdjust,
      global::Sh.Settings.PairFloat _photoOffset,
      float? _photoScale) {
      skeleton_ = _skeleton;
      aboveHeadAdjust_ = _aboveHeadAdjust;
      photoOffset_ = _photoOffset;
      if (_photoScale != null) {
        photoScale_ = _photoScale ?? 0F;
        hasPhotoScale = true;
      }
    }
    
    public SkeletonViewAdjustment(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // 10 = 1×8+2: field 1 as a length-delimited string.
          case 10: {
            input.ReadString(out skeleton_);
            break;
          }
          // 18 = 2×8+2 and 26 = 3×8+2 are the two nested messages, each read with its type's
          // DefaultInstance as the template.
          case 18: {
            aboveHeadAdjust_ = input.ReadMessage<global::Sh.Settings.Vector3Float>(global::Sh.Settings.Vector3Float.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            photoOffset_ = input.ReadMessage<global::Sh.Settings.PairFloat>( global::Sh.Settings.PairFloat.DefaultInstance, extensionRegistry);
            break;
          }
          // 37 = 4×8+5: wire type 5 is a fixed 32-bit value, which is how floats are stored, and
          // the presence flag comes from ReadFloat's return value.
          case 37: {
            hasPhotoScale = input.ReadFloat(out photoScale_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static SkeletonViewAdjustment() {
      // The default passes null for the scale, so DefaultInstance.HasPhotoScale is false.
      // Touching the Proto descriptor runs its static setup first.
      defaultInstance = new SkeletonViewAdjustment(null, null, null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.SkeletonViewAdjustment.Descriptor, null);
    }


    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SkeletonViewAdjustment(input, extensionRegistry);
    }

    private static readonly SkeletonViewAdjustment defaultInstance;
    public static SkeletonViewAdjustment DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SkeletonViewAdjustment DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly string skeleton_;
    public string Skeleton {
      get { return skeleton_; }
    }

    private readonly global::Sh.Settings.Vector3Float aboveHeadAdjust_;
    /// <summary>
    /// There is no separate flag here; presence is whether the reference is non-null.
    /// </summary>
    public bool HasAboveHeadAdjust {
      get { return aboveHeadAdjust_ != null; }
    }
    public global::Sh.Settings.Vector3Float AboveHeadAdjust {
      get { return aboveHeadAdjust_; }
    }

    private readonly global::Sh.Settings.PairFloat photoOffset_;
    public bool HasPhotoOffset {
      get { return photoOffset_ != null; }
    }
    public global::Sh.Settings.PairFloat PhotoOffset {
      get { return photoOffset_; }
    }

    private readonly bool hasPhotoScale;
    private readonly float photoScale_;
    public bool HasPhotoScale {
      get { return hasPhotoScale; }
    }
    public float PhotoScale {
      get { return photoScale_; }
    }


    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Skeleton is written unconditionally, and the other three fields only when present.
      output.WriteString(1, skeleton_);
      if (aboveHeadAdjust_ != null) {
        output.WriteMessage(2, aboveHeadAdjust_);
      }
      if (photoOffset_ != null) {
        output.WriteMessage(3, photoOffset_);
      }
      if (hasPhotoScale) {
        output.WriteFloat(4, photoScale_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// For example, skeleton "ab" plus a photo scale and no nested messages gives 1 tag + 1 length
    /// + 2 = 4, plus 1 tag + 4 float bytes = 5, so 9.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, Skeleton);
      if (aboveHeadAdjust_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, AboveHeadAdjust);
      }
      if (photoOffset_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, PhotoOffset);
      }
      if (hasPhotoScale) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, PhotoScale);
      }
      return size;
    }

    #region Equals and hash code
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      SkeletonViewAdjustment other = obj as SkeletonViewAdjustment;
      if (other == null) return false;
      if (skeleton_ != other.skeleton_) return false;
      // Two nulls are equal, one null against a value differs, and otherwise the nested Equals
      // decides.
      if ((aboveHeadAdjust_ == null && other.aboveHeadAdjust_ != null) || (aboveHeadAdjust_ != null && !aboveHeadAdjust_.Equals(other.aboveHeadAdjust_))) return false;
      if ((photoOffset_ == null && other.photoOffset_ != null) || (photoOffset_ != null && !photoOffset_.Equals(other.photoOffset_))) return false;
      // The scales are compared only when both flags are set.
      if (hasPhotoScale != other.hasPhotoScale || (hasPhotoScale && !photoScale_.Equals(other.photoScale_))) return false;
      return true;
    }
    #endregion


    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("skeleton", true, skeleton_, writer);
      PrintField("aboveHeadAdjust", aboveHeadAdjust_ != null, aboveHeadAdjust_, writer);
      PrintField("photoOffset", photoOffset_ != null, photoOffset_, writer);
      PrintField("photoScale", hasPhotoScale, photoScale_, writer);
    }
  }
  
  #endregion
}

namespace Sh.Settings.Proto {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class SkeletonViewAdjustment {
    #region Descriptor
    internal static readonly object Descriptor;
    static SkeletonViewAdjustment() {
      Descriptor = null;
    }
    #endregion
    #region Extensions
    /// <summary>
    /// The body is empty, so calling this registers no extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}

#endregion Designer generated code
