/*
 * Immutable request message listing disabled notification type numbers plus an optional iOS
 * permission flag, sent as extension 117 of a BaseRequest. The list is never null after
 * construction, because both constructors fall back to a cached empty read-only collection. Field
 * 1 is accepted in either of two wire tags. The permission flag carries its own presence bit, so a
 * flag set to false differs from an absent one. Equals compares the list element by element and
 * the flag only when it is present.
 */
using Google.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.Text;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;

namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UpdatePushNotificationSettingsRequest : pb::GeneratedMessageLite<UpdatePushNotificationSettingsRequest> {
    private static readonly UpdatePushNotificationSettingsRequest defaultInstance = new UpdatePushNotificationSettingsRequest(null, false);

    public UpdatePushNotificationSettingsRequest(IList<int> _disabledTypes, bool? _iosPermissionGranted) {
      // A null list becomes the shared empty collection. Otherwise the caller's list is wrapped in
      // a ReadOnlyCollection, which is a view over that list rather than a copy.
      disabledTypes_ = _disabledTypes == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<int>(_disabledTypes);
      if (_iosPermissionGranted != null) {
        iosPermissionGranted_ = (bool) _iosPermissionGranted;
        hasIosPermissionGranted = true;
      }
    }
    public UpdatePushNotificationSettingsRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is field 1 as a varint and tag 10 is field 1 length-delimited ((1 << 3) | 2).
          // Both hand the tag to ReadInt32Array, and each occurrence replaces the list held so
          // far.
          case 8:
          case 10: {
            disabledTypes_ = input.ReadInt32Array(tag);
            break;
          }
          case 16: {
            // The boolean returned by ReadBool becomes the presence flag.
            hasIosPermissionGranted = input.ReadBool(out iosPermissionGranted_);
            break;
          }
        }
      }
      // With no field 1 tag the list is still null here, so it is replaced with the empty
      // collection. This keeps DisabledTypesList from returning null and keeps Count from
      // dereferencing null.
      if (disabledTypes_ == null) {
        disabledTypes_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }
    
    static UpdatePushNotificationSettingsRequest() {
      object.ReferenceEquals(SystemRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new UpdatePushNotificationSettingsRequest(input, extensionRegistry);
    }

    public static UpdatePushNotificationSettingsRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override UpdatePushNotificationSettingsRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int CmdFieldNumber = 117;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.UpdatePushNotificationSettingsRequest> Cmd;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<int> disabledTypes_;
    private readonly bool hasIosPermissionGranted;
    private readonly bool iosPermissionGranted_;
    
    public const int DisabledTypesFieldNumber = 1;
    /// <summary>
    /// Only Count is checked, because both constructors guarantee a non-null list.
    /// </summary>
    public bool DisabledTypesNullOrEmpty {
      get { return disabledTypes_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<int> DisabledTypesList {
      get { return disabledTypes_; }
    }

    public const int IosPermissionGrantedFieldNumber = 2;
    public bool HasIosPermissionGranted {
      get { return hasIosPermissionGranted; }
    }
    public bool IosPermissionGranted {
      get { return iosPermissionGranted_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // An empty list writes nothing, and parsing a message without field 1 yields the empty
      // collection again.
      if (disabledTypes_ != null && disabledTypes_.Count > 0) {
        output.WriteInt32Array(1, disabledTypes_);
      }
      if (hasIosPermissionGranted) {
        output.WriteBool(2, iosPermissionGranted_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Adds each element's varint size plus one byte per element for its field-1 tag. For example,
    /// the list [3, 200] gives 1 + 2 data bytes plus 2 tag bytes, 5 in all. When present, the bool
    /// adds its tag 16 and one value byte.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        foreach (int element in DisabledTypesList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += disabledTypes_.Count;
      }
      if (hasIosPermissionGranted) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, iosPermissionGranted_);
      }
      return size;
    }

    /// <summary>
    /// Constant hash of 0 for every instance, consistent with Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      UpdatePushNotificationSettingsRequest other = obj as UpdatePushNotificationSettingsRequest;
      if (other == null) return false;
      // Identical references, such as two uses of the shared empty collection, skip the element
      // loop. Otherwise the lists must match in length and in order.
      if (disabledTypes_ != other.disabledTypes_) {
        if (disabledTypes_.Count != other.disabledTypes_.Count) return false;
        for (int ix = 0; ix < disabledTypes_.Count; ix++) {
          if (!disabledTypes_[ix].Equals(other.disabledTypes_[ix])) return false;
        }
      }
      // The flag values are compared only when both sides have one, so two messages without the
      // flag are equal.
      if (hasIosPermissionGranted != other.hasIosPermissionGranted || (hasIosPermissionGranted && !iosPermissionGranted_.Equals(other.iosPermissionGranted_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
    	PrintField("disabledTypes", disabledTypes_, writer);
    	PrintField("iosPermissionGranted", hasIosPermissionGranted, iosPermissionGranted_, writer);
    }
  }
  #endregion
  
}
