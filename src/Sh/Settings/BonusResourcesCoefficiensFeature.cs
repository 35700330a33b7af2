/*
 * Holds a read-only list of ResourceCoefficient messages and converts it to and from the protocol
 * buffer wire format, in which each entry is a length-delimited field 1. An instance is built
 * either from a caller's list or by the stream constructor, which collects field 1 and passes
 * other tags to ParseUnknownField. After that the list is only readable, and WriteTo and
 * SerializedSize encode it again. The static Ext field and ExtFieldNumber declare the type as
 * extension 103 of LocationFeature.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BonusResourcesCoefficiensFeature : pb::GeneratedMessageLite<BonusResourcesCoefficiensFeature> {
    /// <summary>
    /// Passing null makes the constructor store the cached empty collection, so the shared default
    /// instance reports zero coefficients.
    /// </summary>
    private static readonly BonusResourcesCoefficiensFeature defaultInstance = new BonusResourcesCoefficiensFeature((scg::IList<global::Sh.Settings.ResourceCoefficient>) null);
    public static BonusResourcesCoefficiensFeature DefaultInstance {
      get { return defaultInstance; }
    }

    public override BonusResourcesCoefficiensFeature DefaultInstanceForType {
      get { return defaultInstance; }
    }

    /// <summary>
    /// Reading the descriptor makes the static initialization of Proto.LocationFeature run before
    /// this type is used; the comparison result is thrown away.
    /// </summary>
    static BonusResourcesCoefficiensFeature() {
      object.ReferenceEquals(global::Sh.Settings.Proto.LocationFeature.Descriptor, null);
    }
    
    public const int ExtFieldNumber = 103;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.LocationFeature, BonusResourcesCoefficiensFeature> Ext;

    /// <summary>
    /// ReadOnlyCollection wraps the caller's list without copying it, so later changes to that list
    /// show through this message.
    /// </summary>
    public BonusResourcesCoefficiensFeature(scg::IList<global::Sh.Settings.ResourceCoefficient> _additionalCoefficients) {
      additionalCoefficients_ = _additionalCoefficients == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ResourceCoefficient>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ResourceCoefficient>(_additionalCoefficients);
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new BonusResourcesCoefficiensFeature(input, extensionRegistry);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public BonusResourcesCoefficiensFeature(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            additionalCoefficients_ = input.ReadMessageArray(tag, global::Sh.Settings.ResourceCoefficient.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // If field 1 never appeared, the cached empty collection takes its place, so the Count
      // checks in the accessors and Equals find a collection after the stream ends.
      if (additionalCoefficients_ == null) {
        additionalCoefficients_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ResourceCoefficient>();
      }

      input.CheckLastTagZero();
    }
    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ResourceCoefficient> additionalCoefficients_;
    public bool AdditionalCoefficientsNullOrEmpty {
      get { return additionalCoefficients_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ResourceCoefficient> AdditionalCoefficientsList {
      get { return additionalCoefficients_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // An empty list writes no bytes, which matches CalcSerializedSize returning 0 in that case.
      if (additionalCoefficients_ != null && additionalCoefficients_.Count > 0) {
        output.WriteMessageArray(1, additionalCoefficients_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Each element costs a one-byte tag, a varint length and its own bytes: two 7-byte
    /// coefficients give (1 + 1 + 7) * 2 = 18.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (additionalCoefficients_ != null) {
        foreach (global::Sh.Settings.ResourceCoefficient element in additionalCoefficients_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    
    /// <summary>
    /// A constant keeps equal instances hashing equal, whatever the coefficients are.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      BonusResourcesCoefficiensFeature other = obj as BonusResourcesCoefficiensFeature;
      if (other == null) return false;
      // When both sides hold the same collection instance the element checks are skipped.
      // Otherwise order matters, so [A, B] and [B, A] are unequal.
      if (additionalCoefficients_ != other.additionalCoefficients_) {
        if (additionalCoefficients_.Count != other.additionalCoefficients_.Count) return false;
        for (int ix = 0; ix < additionalCoefficients_.Count; ix++) {
          if (!additionalCoefficients_[ix].Equals(other.additionalCoefficients_[ix])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("additionalCoefficients", additionalCoefficients_, writer);
    }
  }
}
#endregion
