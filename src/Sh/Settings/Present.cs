/*
 * Defines an immutable protocol-buffer message for a present and its nested ViewData message,
 * which holds a name and an icon. A Present carries an integer id, an optional lifetime, display
 * data, lists of rewards and send restrictions, a resource price, a real purchase, a compensation
 * and three strings. Instances come either from the field-by-field constructor or from the stream
 * constructor, which reads tagged fields until the input ends. Create lets the library's generic
 * parser reach that stream constructor through an instance. WriteTo and CalcSerializedSize walk
 * the same fields under the same conditions, so the computed size matches the bytes written.
 * Equals compares field by field, and PrintTo renders the fields as text.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Present : pb::GeneratedMessageLite<Present> {
    /// <summary>
    /// The shared empty message has id 0, no lifetime and no nested messages. Because both list
    /// arguments are null, it also gets the cached empty read-only collections.
    /// </summary>
    private static readonly Present defaultInstance = new Present(0, null, null, null, null, null, null, null, null, null, null);
    private readonly int id_;
    /// <summary>
    /// Set only when a lifetime was given or read, so a lifetime of 0 can be told apart from no
    /// lifetime at all; WriteTo, CalcSerializedSize, Equals and PrintTo each check it.
    /// </summary>
    private readonly bool hasLifeTime;
    private readonly int lifeTime_;
    private readonly global::Sh.Settings.Present.Types.ViewData viewData_;

    /// <summary>
    /// The field-by-field constructor, and stream parsing that reaches the end of its loop, replace
    /// a missing list with the cached empty collection, so Count can be read without a null check.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Restriction> sendRestrictions_;
    private readonly global::Sh.Settings.Resources resourcePrice_;
    private readonly global::Sh.Settings.RealPurchase realPurchase_;
    private readonly string restrictionFailLid_;
    private readonly global::Sh.Settings.Resources compensation_;
    private readonly string compensationLid_;
    private readonly string purchaseIcon_;
    /// <summary>
    /// Sets only the two lists; every other field keeps the default value of its type.
    /// </summary>
    private Present() {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      sendRestrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
    }

    /// <summary>
    /// Lists passed in are wrapped in ReadOnlyCollection views, not copied, so later changes to the
    /// caller's lists show through.
    /// </summary>
    public Present(int _id, int? _lifeTime, global::Sh.Settings.Present.Types.ViewData _viewData, scg::IList<global::Sh.Settings.Reward> _rewards, scg::IList<global::Sh.Settings.Restriction> _sendRestrictions, global::Sh.Settings.Resources _resourcePrice, global::Sh.Settings.RealPurchase _realPurchase, string _restrictionFailLid, global::Sh.Settings.Resources _compensation, string _compensationLid, string _purchaseIcon) {
            id_ = _id;
      // With _lifeTime = 0, hasLifeTime becomes true and field 2 is written with the value 0; with
      // null, it stays false and field 2 is left out.
      if (_lifeTime.HasValue) {
        lifeTime_ = _lifeTime.Value;
        hasLifeTime = true;
      }
      viewData_ = _viewData;
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
      sendRestrictions_ = _sendRestrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new sco::ReadOnlyCollection<global::Sh.Settings.Restriction>(_sendRestrictions);
      resourcePrice_ = _resourcePrice;
      realPurchase_ = _realPurchase;
      restrictionFailLid_ = _restrictionFailLid;
      compensation_ = _compensation;
      compensationLid_ = _compensationLid;
      purchaseIcon_ = _purchaseIcon;
    }
    /// <summary>
    /// Each tag packs field number and wire type as number * 8 + type, so 8 is field 1 as a varint
    /// and 26 is field 3 length-delimited (3 * 8 + 2). Likewise 90 is field 11 (11 * 8 + 2). Fields
    /// may arrive in any order, and a single-valued field seen twice keeps the last value read.
    /// </summary>
    public Present(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // Field number 0 is never valid in the wire format, so this tag is rejected as corrupt
            // input.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it is embedded as a group, so parsing
            // stops here.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any tag not listed in this switch goes to the base class, and the loop carries on
            // with the next tag.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            // The read's return value doubles as the presence flag, so hasLifeTime is true only
            // when field 2 actually appeared.
            hasLifeTime = input.ReadInt32(out lifeTime_);
            break;
          }
          case 26: {
            viewData_ = input.ReadMessage<global::Sh.Settings.Present.Types.ViewData>(global::Sh.Settings.Present.Types.ViewData.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            // Tag 34 is field 4, length-delimited; each entry is parsed with
            // Reward.DefaultInstance as its prototype.
            rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, Reward.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            sendRestrictions_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(tag, Restriction.DefaultInstance, extensionRegistry);
            break;
          }
          case 50: {
            resourcePrice_ = input.ReadMessage<global::Sh.Settings.Resources>(Resources.DefaultInstance, extensionRegistry);
            break;
          }
          case 58: {
            realPurchase_ = input.ReadMessage<global::Sh.Settings.RealPurchase>(RealPurchase.DefaultInstance, extensionRegistry);
            break;
          }
          case 66: {
            input.ReadString(out restrictionFailLid_);
            break;
          }
          case 74: {
            compensation_ = input.ReadMessage<global::Sh.Settings.Resources>(Resources.DefaultInstance, extensionRegistry);
            break;
          }
          case 82: {
            input.ReadString(out compensationLid_);
            break;
          }
          case 90: {
            input.ReadString(out purchaseIcon_);
            break;
          }
        }
      }
      
      // A list absent from the input leaves its field null. Swapping in the shared empty
      // collection keeps RewardsNullOrEmpty and Equals, which read Count directly, from failing.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      if (sendRestrictions_ == null) {
        sendRestrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Builds a new Present from the stream through any existing instance, such as DefaultInstance,
    /// so callers need not name the constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Present(input, extensionRegistry);
    }

    /// <summary>
    /// The comparison's result is discarded; evaluating it forces the static initializer of
    /// Sh.Settings.Proto.Present to run before this type is used.
    /// </summary>
    static Present() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Present.Descriptor, null);
    }
    
    public static Present DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override Present DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public int Id {
      get { return id_; }
    }
    
    public bool HasLifeTime {
      get { return hasLifeTime; }
    }
    public int LifeTime {
      get { return lifeTime_; }
    }

    /// <summary>
    /// Nested messages have no separate flag; presence here simply means a non-null reference.
    /// </summary>
    public bool HasViewData {
      get { return viewData_ != null; }
    }
    public global::Sh.Settings.Present.Types.ViewData ViewData {
      get { return viewData_; }
    }
    
    public sco::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    /// <summary>
    /// Only tests Count, so it depends on the constructors having put the empty collection in place
    /// of a missing list.
    /// </summary>
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }

    public sco::ReadOnlyCollection<global::Sh.Settings.Restriction> SendRestrictionsList {
      get { return sendRestrictions_; }
    }
    public bool SendRestrictionsNullOrEmpty {
      get { return sendRestrictions_.Count == 0; }
    }

    public bool HasResourcePrice {
      get { return resourcePrice_ != null; }
    }
    public global::Sh.Settings.Resources ResourcePrice {
      get { return resourcePrice_; }
    }
    
    public bool HasRealPurchase {
      get { return realPurchase_ != null; }
    }
    public global::Sh.Settings.RealPurchase RealPurchase {
      get { return realPurchase_; }
    }
    
    public string RestrictionFailLid {
      get { return restrictionFailLid_; }
    }
    
    public bool HasCompensation {
      get { return compensation_ != null; }
    }
    public global::Sh.Settings.Resources Compensation {
      get { return compensation_; }
    }
    
    public string CompensationLid {
      get { return compensationLid_; }
    }
    
    public string PurchaseIcon {
      get { return purchaseIcon_; }
    }
    
    /// <summary>
    /// Writes fields in field-number order. Field 1 and the three strings are always written, so an
    /// id of 0 still produces bytes. Absent nested messages and empty lists are skipped.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      if (hasLifeTime) {
        output.WriteInt32(2, lifeTime_);
      }
      if (viewData_ != null) {
        output.WriteMessage(3, viewData_);
      }
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(4, rewards_);
      }
      if (sendRestrictions_ != null && sendRestrictions_.Count > 0) {
        output.WriteMessageArray(5, sendRestrictions_);
      }
      if (resourcePrice_ != null) {
        output.WriteMessage(6, resourcePrice_);
      }
      if (realPurchase_ != null) {
        output.WriteMessage(7, realPurchase_);
      }
      output.WriteString(8, restrictionFailLid_);
      if (compensation_ != null) {
        output.WriteMessage(9, compensation_);
      }
      output.WriteString(10, compensationLid_);
      output.WriteString(11, purchaseIcon_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }    
    
    /// <summary>
    /// Mirrors WriteTo field for field, sizing each list element as its own tagged message; an
    /// empty list adds nothing, matching WriteTo's Count &gt; 0 check. Example: id 1 contributes 2
    /// bytes, one for tag 8 and one for the varint 1.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      if (hasLifeTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, lifeTime_);
      }
      if (viewData_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, viewData_);
      }
      if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      if (sendRestrictions_ != null) {
        foreach (global::Sh.Settings.Restriction element in sendRestrictions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      if (resourcePrice_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, resourcePrice_);
      }
      if (realPurchase_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, realPurchase_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(8, restrictionFailLid_);
      if (compensation_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, compensation_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(10, compensationLid_);
      size += pb::CodedOutputStream.ComputeStringSize(11, purchaseIcon_);
      return size;
    }
    
    /// <summary>
    /// Every instance hashes to 0. This stays consistent with Equals but puts all instances in the
    /// same bucket of a hash-based collection.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Compares all eleven declared fields. Two lists match when they are the same collection
    /// instance, such as the shared empty one, or when they hold equal elements in the same order.
    /// </summary>
    public override bool Equals(object obj) {
      Present other = obj as Present;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      // lifeTime_ is compared only when both sides have a lifetime, so two instances without one
      // are equal on this field.
      if (hasLifeTime != other.hasLifeTime || hasLifeTime && !lifeTime_.Equals(other.lifeTime_)) return false;
      if ((viewData_ == null && other.viewData_ != null) || (viewData_ != null && !viewData_.Equals(other.viewData_))) return false;
      if (rewards_ != other.rewards_) {
        if (rewards_.Count != other.rewards_.Count) return false;
        for (int i = 0; i < rewards_.Count; ++i) {
          if (!rewards_[i].Equals(other.rewards_[i])) return false;
        }
      }
      if (sendRestrictions_ != other.sendRestrictions_) {
        if (sendRestrictions_.Count != other.sendRestrictions_.Count) return false;
        for (int i = 0; i < sendRestrictions_.Count; ++i) {
          if (!sendRestrictions_[i].Equals(other.sendRestrictions_[i])) return false;
        }
      }
      if ((resourcePrice_ == null && other.resourcePrice_ != null) || (resourcePrice_ != null && !resourcePrice_.Equals(other.resourcePrice_))) return false;
      if ((realPurchase_ == null && other.realPurchase_ != null) || (realPurchase_ != null && !realPurchase_.Equals(other.realPurchase_))) return false;
      // The string != operator compares by value, and two nulls count as equal.
      if (restrictionFailLid_ != other.restrictionFailLid_) return false;
      if ((compensation_ == null && other.compensation_ != null) || (compensation_ != null && !compensation_.Equals(other.compensation_))) return false;
      if (compensationLid_ != other.compensationLid_) return false;
      if (purchaseIcon_ != other.purchaseIcon_) return false;
      return true;
    }
    
    /// <summary>
    /// Nested messages and lifeTime are printed only when present, while id and the strings are
    /// always passed as present; the list overload takes no presence flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("lifeTime", hasLifeTime, lifeTime_, writer);
      PrintField("viewData", viewData_ != null, viewData_, writer);
      PrintField<global::Sh.Settings.Reward>("rewards", rewards_, writer);
      PrintField<global::Sh.Settings.Restriction>("sendRestrictions", sendRestrictions_, writer);
      PrintField("resourcePrice", resourcePrice_ != null, resourcePrice_, writer);
      PrintField("realPurchase", realPurchase_ != null, realPurchase_, writer);
      PrintField("restrictionFailLid", true, restrictionFailLid_, writer);
      PrintField("compensation", compensation_ != null, compensation_, writer);
      PrintField("compensationLid", true, compensationLid_, writer);
      PrintField("purchaseIcon", true, purchaseIcon_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// ViewData is nested in Present as field 3. It follows the same parse, size, write and
      /// compare pattern, with name as field 1 (tag 10) and icon as field 2 (tag 18).
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ViewData : pb::GeneratedMessageLite<ViewData> {
        /// <summary>
        /// The casts are needed because two bare null literals would match both this constructor
        /// and the stream constructor.
        /// </summary>
        private static readonly ViewData defaultInstance = new ViewData((string)null, (string)null);
        private readonly string name_;
        
        private readonly string icon_;
        private ViewData() {
        }
        
        public ViewData(string _name, string _icon) {
          name_ = _name;
          icon_ = _icon;
        }
        /// <summary>
        /// With no lists, nothing needs replacing after the loop, unlike Present.
        /// </summary>
        public ViewData(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 10: {
                input.ReadString(out name_);
                break;
              }
              case 18: {
                input.ReadString(out icon_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ViewData(input, extensionRegistry);
        }

        static ViewData() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Present.Descriptor, null);
        }
        
        public static ViewData DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override ViewData DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        
        public string Name {
          get { return name_; }
        }
        
        public string Icon {
          get { return icon_; }
        }
        
        /// <summary>
        /// Both strings are written whether or not they were ever set.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteString(1, name_);
          output.WriteString(2, icon_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }    
        
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeStringSize(1, name_);
          size += pb::CodedOutputStream.ComputeStringSize(2, icon_);
          return size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          ViewData other = obj as ViewData;
          if (other == null) return false;
          if (name_ != other.name_) return false;
          if (icon_ != other.icon_) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("name", true, name_, writer);
          PrintField("icon", true, icon_, writer);
        }
      }
      
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
