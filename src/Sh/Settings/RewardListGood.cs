/*
 * Holds an immutable message made of an optional purchase, a list of rewards, an icon string and
 * an optional view, and moves it to and from the protocol buffer wire format. An instance comes
 * either from the four-argument constructor or from the stream constructor, which reads tags until
 * the input ends. WriteTo and CalcSerializedSize visit the same fields in the same order, field 1
 * through 4. Equals compares the fields one by one, and the static DefaultInstance, built with
 * every argument null, stands in for an empty message. ExtFieldNumber 116 and the Ext field's type
 * tie this message to ShopGood messages as an extension.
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
  public sealed class RewardListGood : pb::GeneratedMessageLite<RewardListGood> {
    private static readonly RewardListGood defaultInstance;
    
    public const int ExtFieldNumber = 116;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ShopGood, global::Sh.Settings.RewardListGood> Ext;

    
    private RewardListGood() {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<Reward>();
    }

    
    private readonly global::Sh.Settings.RealPurchase realPurchase_;

    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward>  rewards_;

    
    private readonly string icon_;

    
    private readonly global::Sh.Settings.RewardListGoodView view_;

    
    public RewardListGood(string _icon, global::Sh.Settings.RealPurchase _realPurchase, scg::IList<global::Sh.Settings.Reward> _rewards, global::Sh.Settings.RewardListGoodView _view) {
      realPurchase_ = _realPurchase;
      // A null list becomes the shared empty read-only collection. A non-null list is wrapped, not
      // copied, so later changes to the caller's list show through RewardsList.
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<Reward>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
      icon_ = _icon;
      view_ = _view;
    }

    
    public RewardListGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag packs field number and wire type as field * 8 + type. So 10 is field 1 with
      // length-delimited type 2 (1*8+2), 18 is field 2, 26 is field 3 and 34 is field 4. Tags for
      // any other field go to ParseUnknownField.
      while (input.ReadTag(out tag)) {
      switch(tag) {
        case 0: {
          // A zero tag is never a legal tag in the wire format, so parsing stops with an
          // exception.
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        default: {
          // An end-group tag means this message is being read as a group, so parsing returns at
          // once and the empty-list fallback after the loop is not reached.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
      return;
        }
            ParseUnknownField(input, extensionRegistry, tag)     ;break;
        }
        case 10: {
          realPurchase_ = input.ReadMessage<global::Sh.Settings.RealPurchase>(global::Sh.Settings.RealPurchase.DefaultInstance, extensionRegistry);
          break;
        }
        case 18: {
          rewards_ = input.ReadMessageArray<global::Sh.Settings.Reward>(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
          break;
        }
        case 26: {
          input.ReadString(out icon_);
          break;
        }
        case 34: {
          view_ = input.ReadMessage<global::Sh.Settings.RewardListGoodView>(global::Sh.Settings.RewardListGoodView.DefaultInstance, extensionRegistry);
          break;
        }
      }
      }
      
      // When no field-2 entries were read, the list falls back to the shared empty collection so
      // its Count can be read.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<Reward>();
      }
      input.CheckLastTagZero();
    }

    static RewardListGood() {
      defaultInstance = new RewardListGood(null, null, null, null);
      // Shop.Descriptor is read only so that its type gets initialized; the result of the
      // comparison is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Shop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.RewardListGood(input, extensionRegistry);
    }
    
    public static RewardListGood DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RewardListGood DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public bool HasRealPurchase {
      get { return realPurchase_ != null; }
    }

    public global::Sh.Settings.RealPurchase RealPurchase {
      get { return realPurchase_; }
    }

    
    public bool RewardsNullOrEmpty {
      // Only the count is checked, so this is true for an empty list.
      get { return rewards_.Count == 0; }
    }

    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }

    
    public string Icon {
      get { return icon_; }
    }

    
    public bool HasView {
      get { return view_ != null; }
    }

    public global::Sh.Settings.RewardListGoodView View {
      get { return view_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (realPurchase_ != null) {
      output.WriteMessage(1, RealPurchase);
      }
      // Rewards are written only when the list has entries. CalcSerializedSize gets the same
      // result for an empty list, because its loop adds nothing.
      if (rewards_ != null && rewards_.Count > 0) {
      output.WriteMessageArray<global::Sh.Settings.Reward>(2, RewardsList);
      }
      // The icon is written with no presence check, unlike the two optional message fields.
      output.WriteString(3, Icon);
      if (view_ != null) {
      output.WriteMessage(4, View);
      }
    }
    /// <summary>
    /// Adds the encoded size of each field under the same conditions that WriteTo uses.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (realPurchase_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, RealPurchase);
      }
      if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward element in RewardsList) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
        size += pb::CodedOutputStream.ComputeStringSize(3, Icon);
      if (view_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, View);
      }
      return size;
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
  
    
    public override int GetHashCode() {
      // Every instance hashes to 0, so objects that are equal under Equals always share a hash
      // code.
      return 0;
    }

    public override bool Equals(object obj) {
      global::Sh.Settings.RewardListGood other = obj as global::Sh.Settings.RewardListGood;
      if (other == null) {
        return false;
      }
      // A null purchase matches only another null purchase; a non-null one defers to
      // RealPurchase.Equals.
      if ((realPurchase_ == null && other.realPurchase_ != null) || (realPurchase_ != null && !realPurchase_.Equals(other.realPurchase_))) {
        return false;
      }
      // When both sides hold the same collection reference, such as the shared empty one, the
      // element loop is skipped. Otherwise the lengths must match, and then each element in order.
      if (rewards_ != other.rewards_) {
        if (rewards_.Count != other.rewards_.Count) {
          return false;
        }
        for (int i = 0; i < rewards_.Count; i++) {
          if (!rewards_[i].Equals(other.rewards_[i])) return false;
        }
      }
      // String == compares content, so two identical icons read separately are equal.
      if (icon_ != other.icon_) {
        return false;
      }
      if ((view_ == null && other.view_ != null) || (view_ != null && !view_.Equals(other.view_))) {
        return false;
      }
      return true;
    }

    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // The boolean says whether the field is present; the icon is always printed.
      PrintField("realPurchase", realPurchase_ != null, realPurchase_, writer);
      PrintField("rewards", rewards_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("view", view_ != null, view_, writer);
    }
  }

  #endregion
  
}

#endregion Designer generated code
