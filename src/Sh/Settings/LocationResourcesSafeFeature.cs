/*
 * Holds two read-only lists of ResourceCoefficient messages, stored as field 1 (capacity) and
 * field 2 (collect), and converts them to and from the protocol buffer wire format. Instances come
 * from the list constructor or from the stream constructor, which fills each list from its own tag
 * and passes unknown tags to ParseUnknownField. WriteTo and CalcSerializedSize walk the two lists
 * in the same field order, so the computed size matches the bytes written. The static Ext field
 * and ExtFieldNumber declare the type as extension 104 of LocationFeature.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LocationResourcesSafeFeature : pb::GeneratedMessageLite<LocationResourcesSafeFeature> {
    /// <summary>
    /// Both lists are null here, so the default instance holds two cached empty collections.
    /// </summary>
    private static readonly LocationResourcesSafeFeature defaultInstance = new LocationResourcesSafeFeature((scg::IList<global::Sh.Settings.ResourceCoefficient>) null, (scg::IList<global::Sh.Settings.ResourceCoefficient>) null);
    public static LocationResourcesSafeFeature DefaultInstance {
      get { return defaultInstance; }
    }

    public override LocationResourcesSafeFeature DefaultInstanceForType {
      get { return defaultInstance; }
    }

    /// <summary>
    /// Reading the descriptor makes the static initialization of Proto.LocationFeature run first;
    /// the result of the comparison is thrown away.
    /// </summary>
    static LocationResourcesSafeFeature() {
      object.ReferenceEquals(global::Sh.Settings.Proto.LocationFeature.Descriptor, null);
    }
    
    /// <summary>
    /// This extension number is separate from the field numbers 1 and 2 used inside the message.
    /// </summary>
    public const int ExtFieldNumber = 104;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.LocationFeature, LocationResourcesSafeFeature> Ext;

    /// <summary>
    /// Each list is wrapped, not copied, so the caller's later edits show through; a null argument
    /// becomes the cached empty collection.
    /// </summary>
    public LocationResourcesSafeFeature(scg::IList<global::Sh.Settings.ResourceCoefficient> _capacityCoefficients,
        scg::IList<global::Sh.Settings.ResourceCoefficient> _collectCoefficients) {
      capacityCoefficients_ = _capacityCoefficients == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ResourceCoefficient>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ResourceCoefficient>(_capacityCoefficients);
      collectCoefficients_ = _collectCoefficients == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ResourceCoefficient>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ResourceCoefficient>(_collectCoefficients);
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new LocationResourcesSafeFeature(input, extensionRegistry);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public LocationResourcesSafeFeature(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 10 is field 1 and tag 18 is field 2, both with wire type 2 (length-delimited,
          // since tag = field * 8 + 2). Each occurrence sets the field to what ReadMessageArray
          // returns.
          case 10: {
            capacityCoefficients_ = input.ReadMessageArray(tag, global::Sh.Settings.ResourceCoefficient.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            collectCoefficients_ = input.ReadMessageArray(tag, global::Sh.Settings.ResourceCoefficient.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Fields that never appeared get the cached empty collection, so the NullOrEmpty properties
      // and Equals can read Count after the stream ends.
      if (capacityCoefficients_ == null) {
        capacityCoefficients_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ResourceCoefficient>();
      }
      if (collectCoefficients_ == null) {
        collectCoefficients_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ResourceCoefficient>();
      }

      input.CheckLastTagZero();
    }
    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ResourceCoefficient> capacityCoefficients_;
    public bool CapacityCoefficientsNullOrEmpty {
      get { return capacityCoefficients_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ResourceCoefficient> CapacityCoefficientsList {
      get { return capacityCoefficients_; }
    }
    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ResourceCoefficient> collectCoefficients_;
    public bool CollectCoefficientsNullOrEmpty {
      get { return collectCoefficients_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ResourceCoefficient> CollectCoefficientsList {
      get { return collectCoefficients_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Empty lists are skipped entirely, so a message with both lists empty writes zero bytes.
      if (capacityCoefficients_ != null && capacityCoefficients_.Count > 0) {
        output.WriteMessageArray(1, capacityCoefficients_);
      }
      if (collectCoefficients_ != null && collectCoefficients_.Count > 0) {
        output.WriteMessageArray(2, collectCoefficients_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Each element adds a one-byte tag, a varint length and its body. For example, one 7-byte
    /// capacity entry and two 7-byte collect entries give 9 + 18 = 27.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (capacityCoefficients_ != null) {
        foreach (global::Sh.Settings.ResourceCoefficient element in capacityCoefficients_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (collectCoefficients_ != null) {
        foreach (global::Sh.Settings.ResourceCoefficient element in collectCoefficients_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }
    
    /// <summary>
    /// A constant hash keeps the hash code consistent with Equals for any contents.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      LocationResourcesSafeFeature other = obj as LocationResourcesSafeFeature;
      if (other == null) return false;
      // The two lists are compared the same way: the same collection instance passes at once, and
      // otherwise the counts must match and the elements must be equal in order.
      if (capacityCoefficients_ != other.capacityCoefficients_) {
        if (capacityCoefficients_.Count != other.capacityCoefficients_.Count) return false;
        for (int ix = 0; ix < capacityCoefficients_.Count; ix++) {
          if (!capacityCoefficients_[ix].Equals(other.capacityCoefficients_[ix])) return false;
        }
      }
      if (collectCoefficients_ != other.collectCoefficients_) {
        if (collectCoefficients_.Count != other.collectCoefficients_.Count) return false;
        for (int ix = 0; ix < collectCoefficients_.Count; ix++) {
          if (!collectCoefficients_[ix].Equals(other.collectCoefficients_[ix])) return false;
        }
      }
      return true;
    }

    /// <summary>
    /// The capacity list is printed before the collect list, the same order as the field numbers.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("capacityCoefficients", capacityCoefficients_, writer);
      PrintField("collectCoefficients", collectCoefficients_, writer);
    }
  }
}
#endregion
