/*
 * Holds immutable price settings: a read-only list of CrusadePriceSettings entries, each linking
 * an int32 crusade number to an optional non-premium and an optional premium ResourceValue. The
 * outer message has only field 1, a repeated message read with tag 10 and written only when the
 * list has elements, so a PriceSettings with an empty list encodes to zero bytes. Each entry
 * always writes its number and writes each price only when it is set. The Has properties tell a
 * missing price from a present one. Equality compares the list element by element, and entries
 * compare the number and both prices, with null handled explicitly.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class PriceSettings : pb::GeneratedMessageLite<PriceSettings> {
      /// <summary>
      /// Built from a null list, so the default holds the cached empty collection and serializes to
      /// 0 bytes.
      /// </summary>
      private static readonly PriceSettings defaultInstance = new PriceSettings(null);

      static PriceSettings() {
        object.ReferenceEquals(global::Sh.Settings.Crusade.Descriptor, null);
      }
      
  public PriceSettings(scg::IList<global::Sh.Settings.PriceSettings.Types.CrusadePriceSettings> _crusadeNumPrices) {
    // Null becomes the cached empty collection; a given list is wrapped in a ReadOnlyCollection
    // rather than copied.
    crusadeNumPrices_ = _crusadeNumPrices == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PriceSettings.Types.CrusadePriceSettings>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.PriceSettings.Types.CrusadePriceSettings>(_crusadeNumPrices);
  }
  public PriceSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
    uint tag;
    while (input.ReadTag(out tag)) {
      switch (tag) {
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
        // Tag 10 is field 1 with wire type 2 (1*8+2), the length-delimited form each entry arrives
        // in; each read assigns a fresh collection, replacing what an earlier read stored.
        case 10: {
          crusadeNumPrices_ = input.ReadMessageArray<global::Sh.Settings.PriceSettings.Types.CrusadePriceSettings>(tag, global::Sh.Settings.PriceSettings.Types.CrusadePriceSettings.DefaultInstance, extensionRegistry);;
          break;
        }
      }
    }
    
    // Input without field 1 leaves crusadeNumPrices_ at its null initializer, so it is replaced by
    // the cached empty collection before CheckLastTagZero.
    if (crusadeNumPrices_ == null) {
      crusadeNumPrices_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PriceSettings.Types.CrusadePriceSettings>();
    }
    input.CheckLastTagZero();
  }
      
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new PriceSettings(input, extensionRegistry);
      }
      
      public static PriceSettings DefaultInstance {
        get {
          return defaultInstance;
        }
      }

      public override PriceSettings DefaultInstanceForType {
        get {
          return DefaultInstance;
        }
      }
      
      /// <summary>
      /// True only when the list has zero elements.
      /// </summary>
      public bool CrusadeNumPricesNullOrEmpty {
        get {
          return crusadeNumPrices_.Count == 0;
        }
      }
      private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.PriceSettings.Types.CrusadePriceSettings> crusadeNumPrices_ = null;
      public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.PriceSettings.Types.CrusadePriceSettings> CrusadeNumPricesList {
        get {
          return crusadeNumPrices_;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        // No bytes are written for an empty list, which is also what CalcSerializedSize returns
        // for it, since its loop adds nothing.
        if (crusadeNumPrices_ != null && crusadeNumPrices_.Count > 0) {
          output.WriteMessageArray(1, crusadeNumPrices_);
        }
        
      }
      
      public override int SerializedSize {
        get {
          return CalcSerializedSize();
        }
      }
      
      private int CalcSerializedSize() {
        int size = 0;
        if (crusadeNumPrices_ != null) {
          foreach (global::Sh.Settings.PriceSettings.Types.CrusadePriceSettings element in crusadeNumPrices_) {
            // Each entry adds its tag byte, a varint length prefix and its own size; an entry
            // holding only CrusadeNum 1 is 2 bytes, so it adds 1+1+2=4.
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
        }
        return size;
      }
      
      public override int GetHashCode() {
        return 0;
      }
      
      public override bool Equals(object obj) {
        var other = obj as global::Sh.Settings.PriceSettings;
        if (other == null) { return false; }
        // Reference-equal lists, such as two cached empty collections, pass at once; otherwise the
        // sizes must match and then the entries, in order.
        if (crusadeNumPrices_ != other.crusadeNumPrices_) {
          if (crusadeNumPrices_.Count != other.crusadeNumPrices_.Count) { return false; }
          for (int ix=0; ix < crusadeNumPrices_.Count; ix++) {
            if (!crusadeNumPrices_[ix].Equals(other.crusadeNumPrices_[ix])) { return false; }
          }
        }
        
        return true;
      }
      
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("crusadeNumPrices", crusadeNumPrices_, writer);
      }
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static class Types {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class CrusadePriceSettings : pb::GeneratedMessageLite<CrusadePriceSettings> {
          private CrusadePriceSettings() {
          }
          /// <summary>
          /// Default entry: number 0 and both prices null, so HasNonPremium and HasPremium are
          /// false and it encodes as 2 bytes, field 1 alone.
          /// </summary>
          private static readonly CrusadePriceSettings defaultInstance = new CrusadePriceSettings(0, null, null);

          static CrusadePriceSettings() {
            object.ReferenceEquals(global::Sh.Settings.Crusade.Descriptor, null);
          }
          
        /// <summary>
        /// Prices are stored as given and null means unset; no default ResourceValue is
        /// substituted.
        /// </summary>
        public CrusadePriceSettings(int _crusadeNum, global::Sh.Settings.Resources.Types.ResourceValue _nonPremium, global::Sh.Settings.Resources.Types.ResourceValue _premium) {
          crusadeNum_ = _crusadeNum;
          nonPremium_ = _nonPremium;
          premium_ = _premium;
        }
        public CrusadePriceSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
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
              case 8: {
                input.ReadInt32(out crusadeNum_);
                break;
              }
              case 18: {
                // Tag 18 is field 2 (2*8+2) and tag 26 is field 3, both length-delimited. The
                // nested value is read against ResourceValue.DefaultInstance, and a repeated tag
                // replaces the earlier value.
                nonPremium_ = input.ReadMessage<global::Sh.Settings.Resources.Types.ResourceValue>(global::Sh.Settings.Resources.Types.ResourceValue.DefaultInstance, extensionRegistry);;
                break;
              }
              case 26: {
                premium_ = input.ReadMessage<global::Sh.Settings.Resources.Types.ResourceValue>(global::Sh.Settings.Resources.Types.ResourceValue.DefaultInstance, extensionRegistry);;
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
          
          public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new CrusadePriceSettings(input, extensionRegistry);
          }
          
          public static CrusadePriceSettings DefaultInstance {
            get {
              return defaultInstance;
            }
          }

          public override CrusadePriceSettings DefaultInstanceForType {
            get {
              return DefaultInstance;
            }
          }
          
          private readonly int crusadeNum_;
          public int CrusadeNum {
            get {
              return crusadeNum_;
            }
          }
          
          /// <summary>
          /// Presence is judged by reference: a price set to an empty ResourceValue still counts as
          /// present and is written, while null is absent.
          /// </summary>
          public bool HasNonPremium {
            get { return !(nonPremium_ == null); }
          }
          private readonly global::Sh.Settings.Resources.Types.ResourceValue nonPremium_ = null;
          public global::Sh.Settings.Resources.Types.ResourceValue NonPremium {
            get {
              return nonPremium_;
            }
          }
          
          public bool HasPremium {
            get { return !(premium_ == null); }
          }
          private readonly global::Sh.Settings.Resources.Types.ResourceValue premium_ = null;
          public global::Sh.Settings.Resources.Types.ResourceValue Premium {
            get {
              return premium_;
            }
          }
          
          public override void WriteTo(pb::ICodedOutputStream output) {
            CalcSerializedSize();
            // CrusadeNum is always written, even as 0; each price is written only when non-null,
            // mirroring the checks in CalcSerializedSize.
            output.WriteInt32(1, CrusadeNum);
            if (nonPremium_ != null) {
              output.WriteMessage(2, nonPremium_);
            }
            if (premium_ != null) {
              output.WriteMessage(3, premium_);
            }
            
          }
          
          public override int SerializedSize {
            get {
              return CalcSerializedSize();
            }
          }
          
          private int CalcSerializedSize() {
            int size = 0;
            size += pb::CodedOutputStream.ComputeInt32Size(1, CrusadeNum);
            if (nonPremium_ != null) {
              size += pb::CodedOutputStream.ComputeMessageSize(2, nonPremium_);
            }
            if (premium_ != null) {
              size += pb::CodedOutputStream.ComputeMessageSize(3, premium_);
            }
            return size;
          }
          
          /// <summary>
          /// The same constant hash for every entry, which stays consistent with Equals.
          /// </summary>
          public override int GetHashCode() {
            return 0;
          }
          
          public override bool Equals(object obj) {
            var other = obj as global::Sh.Settings.PriceSettings.Types.CrusadePriceSettings;
            if (other == null) { return false; }
            if (CrusadeNum != other.CrusadeNum) return false;
            // Both null counts as equal and exactly one null as unequal; when this side's price is
            // set, ResourceValue.Equals decides, including when the other side is null.
            if ((nonPremium_ != null && !nonPremium_.Equals(other.nonPremium_)) || (nonPremium_ == null && other.nonPremium_ != null)) return false;
            if ((premium_ != null && !premium_.Equals(other.premium_)) || (premium_ == null && other.premium_ != null)) return false;
            return true;
          }
          
          public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("crusadeNum", true, CrusadeNum, writer);
            // Each price passes whether it is set as its presence flag, while CrusadeNum passes
            // true.
            PrintField("nonPremium", nonPremium_ != null, nonPremium_, writer);
            PrintField("premium", premium_ != null, premium_, writer);
          }
        }

      }
      #endregion
      
    }

    #endregion
    
}

#endregion Designer generated code
