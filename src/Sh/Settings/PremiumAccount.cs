/*
 * Holds a premium account record as a lite protocol buffer message with read-only fields: an id, a
 * RestTimeShowHintToBuy value, and two repeated lists of location features and premium feature
 * descriptions. Instances come either from the public constructor, which wraps the caller's lists,
 * or from the stream constructor, which decodes fields by wire tag until the input ends or an
 * end-group tag appears. CalcSerializedSize and WriteTo handle the fields in the same order and
 * under the same rules, so the computed size matches the bytes written. A shared default instance
 * with zeros and empty lists is built once in the static constructor.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PremiumAccount : pb::GeneratedMessageLite<PremiumAccount> {
    #region Static Fields
    private static readonly PremiumAccount defaultInstance;
    #endregion
    #region Fields
    private readonly int id_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.LocationFeature> features_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.PremiumFeatureDescription> descriptions_;
    private readonly int restTimeShowHintToBuy_;
    #endregion
    #region Constructors
    /// <summary>
    /// Both lists start as cached empty collections, so the Count checks below never meet a null
    /// list.
    /// </summary>
    private PremiumAccount() {
      features_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.LocationFeature>();
      descriptions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PremiumFeatureDescription>();
    }
    public PremiumAccount(
        int _id,
        int _restTimeShowHintToBuy,
        scg::IList<global::Sh.Settings.LocationFeature> _features,
        scg::IList<global::Sh.Settings.PremiumFeatureDescription> _descriptions) {
      id_ = _id;
      // A null argument becomes the cached empty collection. A non-null list is wrapped rather
      // than copied, so later changes the caller makes to that list show through this message.
      features_ = (_features != null) ? new sco::ReadOnlyCollection<global::Sh.Settings.LocationFeature>(_features) : pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.LocationFeature>();
      descriptions_ = (_descriptions != null) ? new sco::ReadOnlyCollection<global::Sh.Settings.PremiumFeatureDescription>(_descriptions) : pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PremiumFeatureDescription>();
      restTimeShowHintToBuy_ = _restTimeShowHintToBuy;
    }
    /// <summary>
    /// The list fields start out null here because this constructor does not chain to the private
    /// one; the checks after the loop fill in empty collections.
    /// </summary>
    public PremiumAccount(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 is never a valid field key, so the stream is rejected.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is nested as a group; any other
            // unrecognised tag is skipped as an unknown field.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // A tag is (field number << 3) | wire type, so 8 = (1 << 3) | 0, a varint for field 1.
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          // 18 = (2 << 3) | 2, a length-delimited entry of field 2; each element is parsed with
          // LocationFeature.DefaultInstance as the template.
          case 18: {
            features_ = input.ReadMessageArray<global::Sh.Settings.LocationFeature>(tag, global::Sh.Settings.LocationFeature.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            descriptions_ = input.ReadMessageArray<global::Sh.Settings.PremiumFeatureDescription>(tag, global::Sh.Settings.PremiumFeatureDescription.DefaultInstance, extensionRegistry);
            break;
          }
          // 32 = (4 << 3) | 0, a varint for field 4.
          case 32: {
            input.ReadInt32(out restTimeShowHintToBuy_);
            break;
          }
        }
      }
      // A stream that carried no field 2 or 3 leaves the list null, so it falls back to the cached
      // empty collection.
      if (features_ == null) {
        features_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.LocationFeature>();
      }
      if (descriptions_ == null) {
        descriptions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PremiumFeatureDescription>();
      }
      input.CheckLastTagZero();
    }
    static PremiumAccount() {
      // The default instance has id 0, RestTimeShowHintToBuy 0 and two empty lists.
      defaultInstance = new PremiumAccount(0, 0, null, null);
      // Reading the Proto descriptor runs that type's static initialization before this message is
      // used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.PremiumAccount.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PremiumAccount(input, extensionRegistry);
    }
    #endregion
    
    #region Properties
    public static PremiumAccount DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PremiumAccount DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }
    
    /// <summary>
    /// True when the list has zero elements; every constructor path leaves the field non-null.
    /// </summary>
    public bool FeaturesNullOrEmpty {
      get { return (features_.Count == 0); }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.LocationFeature> FeaturesList {
      get { return features_; }
    }
    
    public bool DescriptionsNullOrEmpty {
      get { return (descriptions_.Count == 0); }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.PremiumFeatureDescription> DescriptionsList {
      get { return descriptions_; }
    }
    
    public int RestTimeShowHintToBuy {
      get { return restTimeShowHintToBuy_; }
    }
    #endregion
    
    #region Methods
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
        // Fields 1 and 4 are always written, even when they hold 0. For example, an id of 5 costs
        // one tag byte plus one value byte.
        output.WriteInt32(1, id_);
        // An empty list writes nothing, which matches the size calculation adding nothing for it.
        if (features_ != null && features_.Count > 0) {
          output.WriteMessageArray(2, features_);
        }
        if (descriptions_ != null && descriptions_.Count > 0) {
          output.WriteMessageArray(3, descriptions_);
        }
        output.WriteInt32(4, restTimeShowHintToBuy_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
        // Each element adds its own tag, length prefix and body, so the total follows the element
        // count.
        if (features_ != null) {
          foreach (global::Sh.Settings.LocationFeature element in features_) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
        }
        if (descriptions_ != null) {
          foreach (global::Sh.Settings.PremiumFeatureDescription element in descriptions_) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, element);
          }
        }
        size += pb::CodedOutputStream.ComputeInt32Size(4, restTimeShowHintToBuy_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      PremiumAccount other = obj as PremiumAccount;
      // A null argument or an object of another type fails the cast and makes the result false.
      if (!(other is PremiumAccount)) {
        return false;
      }
      if (id_ != other.id_) return false;
      // If both messages hold the same collection instance, the element-by-element comparison is
      // skipped. Otherwise the lengths must match and the elements must be equal in order.
      if (features_ != other.features_) {
        if (features_.Count != other.features_.Count) return false;
        for (int ix = 0; ix < features_.Count; ix++) {
          if (!features_[ix].Equals(other.features_[ix])) return false;
        }
      }
      if (descriptions_ != other.descriptions_) {
        if (descriptions_.Count != other.descriptions_.Count) return false;
        for (int ix = 0; ix < descriptions_.Count; ix++) {
          if (!descriptions_[ix].Equals(other.descriptions_[ix])) return false;
        }
      }
      if (restTimeShowHintToBuy_ != other.restTimeShowHintToBuy_) return false;
      return true;
    }
    
      /// <summary>
      /// Prints the four fields in field-number order under their proto names; the lists go through
      /// the collection overload of PrintField.
      /// </summary>
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("id", true, id_, writer);
        PrintField("features", features_, writer);
        PrintField("descriptions", descriptions_, writer);
        PrintField("restTimeShowHintToBuy", true, restTimeShowHintToBuy_, writer);
      }
    #endregion
    
  }
  #endregion
}
