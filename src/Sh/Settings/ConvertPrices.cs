/*
 * Holds an immutable protocol-buffer message made of three repeated sub-message lists: process
 * time costs, resource costs and convert coefficients. Instances come from the list constructor or
 * from the stream constructor, which reads tags until input ends or an end-group tag appears and
 * fills each list from its field. Missing lists are replaced with a shared empty read-only
 * collection, so readers can use Count without null checks. WriteTo and CalcSerializedSize walk
 * the lists in field order 1, 2, 3, and Equals compares them element by element.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ConvertPrices : pb::GeneratedMessageLite<ConvertPrices> {
        /// <summary>
        /// Built with three nulls, so every list in the default instance is the shared empty
        /// collection.
        /// </summary>
        private static readonly ConvertPrices defaultInstance = new ConvertPrices(null, null, null);
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.ProcessTimeCost> processTimeCosts_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.ValueCost> resourceCosts_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.ConvertCoefficient> convertCoefficients_;

      public ConvertPrices(scg::IList<global::Sh.Settings.ProcessTimeCost> _processTimeCosts, scg::IList<global::Sh.Settings.ValueCost> _resourceCosts, scg::IList<global::Sh.Settings.ConvertCoefficient> _convertCoefficients) {
        // ReadOnlyCollection wraps the caller's list instead of copying it, so later changes to
        // that list show through this message.
        this.processTimeCosts_ = _processTimeCosts == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ProcessTimeCost>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ProcessTimeCost>(_processTimeCosts);
        this.resourceCosts_ = _resourceCosts == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueCost>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ValueCost>(_resourceCosts);
        this.convertCoefficients_ = _convertCoefficients == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ConvertCoefficient>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ConvertCoefficient>(_convertCoefficients);
      }
      public ConvertPrices(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        uint tag;
        // ReadTag returns false at end of input, which ends the loop normally.
        while (input.ReadTag(out tag)) {
          // Field number 0 is not valid in the wire format, so a zero tag means corrupt input.
          if (tag == 0) {
        throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          switch (tag) {
            default: {
              // An end-group tag means this message was read as a group, so parsing stops here and
              // control returns to the enclosing reader.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              // Tags for fields this message does not declare go to the base class handler.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2 = 10; likewise
            // 18 is field 2 and 26 is field 3.
            case 10: {
              // The prototype passed here acts as the factory through its Create override, the
              // same pattern this class offers below.
              processTimeCosts_ = input.ReadMessageArray<global::Sh.Settings.ProcessTimeCost>(tag, global::Sh.Settings.ProcessTimeCost.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              resourceCosts_ = input.ReadMessageArray<global::Sh.Settings.ValueCost>(tag, global::Sh.Settings.ValueCost.DefaultInstance, extensionRegistry);
              break;
            }
            case 26: {
              convertCoefficients_ = input.ReadMessageArray<global::Sh.Settings.ConvertCoefficient>(tag, global::Sh.Settings.ConvertCoefficient.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Fields absent from the stream are still null at this point, so they get the shared empty
        // collection to keep the never-null rule.
        if (processTimeCosts_ == null) { processTimeCosts_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ProcessTimeCost>(); }
        if (resourceCosts_ == null) { resourceCosts_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ValueCost>(); }
        if (convertCoefficients_ == null) { convertCoefficients_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ConvertCoefficient>(); }
        input.CheckLastTagZero();
      }
      
      /// <summary>
      /// Lets DefaultInstance serve as a factory when this type is parsed as a sub-message of
      /// another message.
      /// </summary>
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new ConvertPrices(input, extensionRegistry);
      }
      /// <summary>
      /// Touching the descriptor forces its static setup to run before this type is first used; the
      /// comparison result is discarded.
      /// </summary>
      static ConvertPrices() {
        object.ReferenceEquals(global::Sh.Settings.Proto.ConvertPrices.Descriptor, null);
      }
      
      public static ConvertPrices DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ConvertPrices DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
    /// <summary>
    /// Only Count is checked, which is safe because both constructors leave each list non-null.
    /// </summary>
    public bool ProcessTimeCostsNullOrEmpty { get { return processTimeCosts_.Count == 0; } }
        public sco::ReadOnlyCollection<global::Sh.Settings.ProcessTimeCost> ProcessTimeCostsList {
      get { return processTimeCosts_; }
    }
    public bool ResourceCostsNullOrEmpty { get { return resourceCosts_.Count == 0; } }
        public sco::ReadOnlyCollection<global::Sh.Settings.ValueCost> ResourceCostsList {
      get { return resourceCosts_; }
    }
    public bool ConvertCoefficientsNullOrEmpty { get { return convertCoefficients_.Count == 0; } }
        public sco::ReadOnlyCollection<global::Sh.Settings.ConvertCoefficient> ConvertCoefficientsList {
      get { return convertCoefficients_; }
    }
    
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        // Empty lists write nothing, so the default instance serializes to zero bytes.
        if (processTimeCosts_ != null && processTimeCosts_.Count > 0) {
          output.WriteMessageArray(1, processTimeCosts_);
        }
        if (resourceCosts_ != null && resourceCosts_.Count > 0) {
          output.WriteMessageArray(2, resourceCosts_);
        }
        if (convertCoefficients_ != null && convertCoefficients_.Count > 0) {
          output.WriteMessageArray(3, convertCoefficients_);
        }
      }
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      
      /// <summary>
      /// Each element adds its tag, a length prefix and its own size; a 5-byte element in field 1
      /// adds 1 + 1 + 5 = 7.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        if (processTimeCosts_ != null) {
          foreach (ProcessTimeCost element in processTimeCosts_) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
        }
        if (resourceCosts_ != null) {
          foreach (ValueCost element in resourceCosts_) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
        }
        if (convertCoefficients_ != null) {
          foreach (ConvertCoefficient element in convertCoefficients_) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, element);
          }
        }
        return size;
      }
      
      /// <summary>
      /// Every instance hashes to 0, which stays consistent with Equals because equal messages
      /// always get equal hashes.
      /// </summary>
      public override int GetHashCode() {
        return 0;
      }
      public override bool Equals(object obj) {
            ConvertPrices other = obj as ConvertPrices;
            if (other == null) return false;
        // The same collection object, such as the shared empty one held by both messages, skips
        // the element loop; otherwise counts must match and elements must be equal in order.
        if (processTimeCosts_ != other.processTimeCosts_) {
            if (processTimeCosts_.Count != other.processTimeCosts_.Count) return false;
            for (int i = 0; i < processTimeCosts_.Count; i++) {
              if (!processTimeCosts_[i].Equals(other.processTimeCosts_[i])) return false;
            }
          }
        if (resourceCosts_ != other.resourceCosts_) {
            if (resourceCosts_.Count != other.resourceCosts_.Count) return false;
            for (int i = 0; i < resourceCosts_.Count; i++) {
              if (!resourceCosts_[i].Equals(other.resourceCosts_[i])) return false;
            }
          }
        if (convertCoefficients_ != other.convertCoefficients_) {
            if (convertCoefficients_.Count != other.convertCoefficients_.Count) return false;
            for (int i = 0; i < convertCoefficients_.Count; i++) {
              if (!convertCoefficients_[i].Equals(other.convertCoefficients_[i])) return false;
            }
          }

        return true;
      }
      
      /// <summary>
      /// Writes the three lists under these names in field order.
      /// </summary>
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("processTimeCosts", processTimeCosts_, writer);
        PrintField("resourceCosts", resourceCosts_, writer);
        PrintField("convertCoefficients", convertCoefficients_, writer);
      }
    }

}

#endregion Designer generated code
