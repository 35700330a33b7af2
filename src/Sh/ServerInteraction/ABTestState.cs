/*
 * Defines the A/B test state message: a read-only list of feature entries, each holding an
 * optional feature type, an integer state, a test-off flag and an end time. A message is built
 * either from constructor arguments or by parsing a coded input stream tag by tag. Each optional
 * field pairs a value with a presence flag, and serialisation, size calculation, equality and
 * printing only consider fields whose flag is set. Both message types are immutable once built.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ABTestState : pb::GeneratedMessageLite<ABTestState> {
    /// <summary>
    /// Passing null gives the default instance an empty cached collection, so its FeaturesList is
    /// empty rather than null.
    /// </summary>
    private static readonly ABTestState defaultInstance = new ABTestState(null);
    static ABTestState() {
      // Reading a static member of ABTests makes that type's static initialiser run before this
      // class is used; the comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.Settings.ABTests.Descriptor, null);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      public enum DiamondGoodsViewState {
        DIAMOND_GOODS_VIEW_DEFAULT = 0,
        DIAMOND_GOODS_VIEW_A = 1,
        DIAMOND_GOODS_VIEW_B = 2,
        DIAMOND_GOODS_VIEW_C = 3,
      }

      public enum OnOffState {
        OFF = 0,
        ON = 1,
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class ABFeatureState : pb::GeneratedMessageLite<ABFeatureState> {
        /// <summary>
        /// Every argument here has a value, so the default entry reports all four Has flags as true
        /// and would write all four fields.
        /// </summary>
        private static readonly ABFeatureState defaultInstance = new ABFeatureState(global::Sh.ServerInteraction.ABFeatureType.UNKNOWN_FEATURE_TYPE, 0, false, 0);
        static ABFeatureState() {
          object.ReferenceEquals(global::Sh.Settings.ABTests.Descriptor, null);
        }
        private bool hasFeature;
        private global::Sh.ServerInteraction.ABFeatureType feature_;
        private bool hasState;
        private int state_;
        private bool hasIsTestOff;
        private bool isTestOff_;
        private bool hasEndTime;
        private int endTime_;
        /// <summary>
        /// A null argument leaves its presence flag false and its value at the type default, for
        /// example a null _endTime gives HasEndTime false and EndTime 0.
        /// </summary>
        public ABFeatureState(global::System.Nullable<global::Sh.ServerInteraction.ABFeatureType> _feature, global::System.Nullable<int> _state, global::System.Nullable<bool> _isTestOff, global::System.Nullable<int> _endTime) {
          if (_feature.HasValue) {feature_ = _feature.Value;hasFeature=true;}
          if (_state.HasValue) {state_ = _state.Value;hasState=true;}
          if (_isTestOff.HasValue) {isTestOff_ = _isTestOff.Value;hasIsTestOff=true;}
          if (_endTime.HasValue) {endTime_ = _endTime.Value;hasEndTime=true;}
        }
        /// <summary>
        /// Each tag is the field number shifted left by three, combined with the wire type: 8, 16,
        /// 24 and 32 are fields 1 to 4 as varints. A repeated tag overwrites the earlier value.
        /// </summary>
        public ABFeatureState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch(tag) {
              case 0:
                // Tag 0 is never a valid field key, so it is rejected rather than skipped.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              default: {
                // An end-group tag ends this message when it is read as a group; the loop stops
                // without the final check below.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                // Unrecognised tags are handed to ParseUnknownField instead of failing the parse.
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 8: {
                // Presence is set only when ReadEnum reports success.
                if (input.ReadEnum<global::Sh.ServerInteraction.ABFeatureType>(ref feature_)) {
                  hasFeature = true;
                }
                break;
              }
              case 16: {
                // The presence flag takes the read result directly, so a later failed read of the
                // same tag clears an earlier success.
                hasState = input.ReadInt32(out state_);
                break;
              }
              case 24: {
                hasIsTestOff = input.ReadBool(out isTestOff_);
                break;
              }
              case 32: {
                hasEndTime = input.ReadInt32(out endTime_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ABFeatureState(input, extensionRegistry);
        }
        public static ABFeatureState DefaultInstance {
          get { return defaultInstance; }
        }
        public override ABFeatureState DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public bool HasFeature {
          get { return hasFeature; }
        }
        public global::Sh.ServerInteraction.ABFeatureType Feature {
          get { return feature_; }
        }
        
        public bool HasState {
          get { return hasState; }
        }
        public int State {
          get { return state_; }
        }
        
        public bool HasIsTestOff {
          get { return hasIsTestOff; }
        }
        public bool IsTestOff {
          get { return isTestOff_; }
        }
        
        public bool HasEndTime {
          get { return hasEndTime; }
        }
        public int EndTime {
          get { return endTime_; }
        }
        
        /// <summary>
        /// Field numbers written here (1 to 4) must match the tags 8, 16, 24 and 32 accepted by the
        /// parsing constructor.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (hasFeature) {
            output.WriteEnum(1, (int) Feature, (object)Feature);
          }
          if (hasState) {
            output.WriteInt32(2, State);
          }
          if (hasIsTestOff) {
            output.WriteBool(3, IsTestOff);
          }
          if (hasEndTime) {
            output.WriteInt32(4, EndTime);
          }
        }
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        private int CalcSerializedSize() {
          int size = 0;
          if (hasFeature) {
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Feature);
          }
          if (hasState) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, State);
          }
          if (hasIsTestOff) {
            size += pb::CodedOutputStream.ComputeBoolSize(3, IsTestOff);
          }
          if (hasEndTime) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, EndTime);
          }
          return size;
        }
        /// <summary>
        /// Every instance hashes to 0, which keeps hashing consistent with Equals but puts all
        /// entries in one bucket of a hash set.
        /// </summary>
        public override int GetHashCode() {
          return 0;
        }
        /// <summary>
        /// Values are compared only for fields present on both sides: two entries that both lack
        /// State are equal whatever their state_ values, while one having State and the other not
        /// are unequal.
        /// </summary>
        public override bool Equals(object obj) {
          ABFeatureState other = obj as ABFeatureState;
          if (other == null) return false;
          if (hasFeature != other.hasFeature || (hasFeature && !Feature.Equals(other.Feature))) return false;
          if (hasState != other.hasState || (hasState && !State.Equals(other.State))) return false;
          if (hasIsTestOff != other.hasIsTestOff || (hasIsTestOff && !IsTestOff.Equals(other.IsTestOff))) return false;
          if (hasEndTime != other.hasEndTime || (hasEndTime && !EndTime.Equals(other.EndTime))) return false;
          return true;
        }
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("feature", hasFeature, feature_, writer);
          PrintField("state", hasState, state_, writer);
          PrintField("isTestOff", hasIsTestOff, isTestOff_, writer);
          PrintField("endTime", hasEndTime, endTime_, writer);
        }
      }
      
    }
    
    public ABTestState(scg::IList<global::Sh.ServerInteraction.ABTestState.Types.ABFeatureState> _features) {
      // A non-null list is wrapped, not copied, so later changes to the caller's list show through
      // FeaturesList.
      features_ = _features == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ABTestState.Types.ABFeatureState>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ABTestState.Types.ABFeatureState>(_features);
    }
    public ABTestState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1 with wire type 2 (length-delimited), one nested ABFeatureState each;
          // the result replaces any earlier features_ value.
          case 10: {
            features_ = input.ReadMessageArray<global::Sh.ServerInteraction.ABTestState.Types.ABFeatureState>(tag, global::Sh.ServerInteraction.ABTestState.Types.ABFeatureState.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // After a normal parse with no field 1, features_ is set to the cached empty collection, so
      // Count can be read without a null check.
      if (features_ == null) {
        features_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ABTestState.Types.ABFeatureState>();
      }
      input.CheckLastTagZero();
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ABTestState(input, extensionRegistry);
    }
    public static ABTestState DefaultInstance {
      get { return defaultInstance; }
    }
    public override ABTestState DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Despite the name, only Count is tested, so this relies on features_ having been set by a
    /// constructor.
    /// </summary>
    public bool FeaturesNullOrEmpty {
      get { return features_.Count == 0; }
    }
    private global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ABTestState.Types.ABFeatureState> features_;
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ABTestState.Types.ABFeatureState> FeaturesList {
      get { return features_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing, matching the size of 0 from CalcSerializedSize.
      if (features_ != null && features_.Count > 0) {
        output.WriteMessageArray(1, features_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (features_ != null) {
        foreach (global::Sh.ServerInteraction.ABTestState.Types.ABFeatureState element in features_) {
          // Each element's size includes its tag and length prefix as well as its own
          // SerializedSize.
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      ABTestState other = obj as ABTestState;
      if (other == null) return false;
      // The same list instance short-circuits to equal; otherwise the comparison is ordered, so
      // lists [a, b] and [b, a] are unequal.
      if (features_ != other.features_) {
        if (features_.Count != other.features_.Count) return false;
        for (int ix=0; ix < features_.Count; ix++)
          if (!features_[ix].Equals(other.features_[ix])) return false;
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("features", features_, writer);
    }
  }
  
  #endregion
  
  #region Services
  #endregion
  
}

#endregion Designer generated code
