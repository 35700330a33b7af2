/*
 * Defines immutable protobuf lite messages for clan resource reward settings. The top-level
 * message holds a read-only list of RewardProgress entries. Each entry pairs an int value with an
 * optional ClanChestView, which carries name, icon and prefab strings plus an optional RewardPack.
 * Every message can be built from field values or parsed from a coded stream: a tag switch fills
 * the readonly fields through out parameters, and nested messages are parsed with the nested
 * type's DefaultInstance as prototype. WriteTo emits the same field numbers that
 * CalcSerializedSize sums and the parser reads, so all three must change together when a field is
 * added.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#region Messages
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanResourceRewardSettings : pb::GeneratedMessageLite<ClanResourceRewardSettings> {
    /// <summary>
    /// The default instance passes a null list. The value constructor replaces that null with the
    /// ReadOnlyCollectionsCache collection instead of wrapping it.
    /// </summary>
    private static readonly ClanResourceRewardSettings defaultInstance = new ClanResourceRewardSettings((scg::IList<global::Sh.Settings.ClanResourceRewardSettings.Types.RewardProgress>)null);

    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.ClanResourceRewardSettings.Types.RewardProgress> rewardsProgress_;
    /// <summary>
    /// A non-null list is wrapped, not copied: ReadOnlyCollection is a view, so later edits to the
    /// caller's list show through this message. Null takes the ReadOnlyCollectionsCache route
    /// because new ReadOnlyCollection over null throws ArgumentNullException.
    /// </summary>
    public ClanResourceRewardSettings (scg::IList<global::Sh.Settings.ClanResourceRewardSettings.Types.RewardProgress> _rewardsProgress) {
      rewardsProgress_ = _rewardsProgress == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanResourceRewardSettings.Types.RewardProgress>() : new pbc::ReadOnlyCollection<global::Sh.Settings.ClanResourceRewardSettings.Types.RewardProgress>(_rewardsProgress);
    }
    
    /// <summary>
    /// Reads tags until the stream has none left or an end-group tag closes this message. Tag 10 is
    /// field 1 with wire type 2 (1 &lt;&lt; 3 | 2), the length-delimited encoding of embedded
    /// messages.
    /// </summary>
    public ClanResourceRewardSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // A tag of 0 would name field 0, which protobuf does not allow, so parsing fails here.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag belongs to an enclosing group, so this message stops reading and
            // returns at once, before the fallback after the loop.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              
              return;
            }
            // A tag with no case of its own, such as a field added to the schema later, goes to
            // ParseUnknownField, and then the loop continues.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // Each time tag 10 is met, the field is replaced by whatever ReadMessageArray returns,
            // with RewardProgress.DefaultInstance as the element prototype.
            rewardsProgress_ = input.ReadMessageArray(tag, ClanResourceRewardSettings.Types.RewardProgress.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      

      // If tag 10 never appeared, the field is still null here. It gets the same
      // ReadOnlyCollectionsCache collection that the value constructor uses for null, because
      // RewardsProgressNullOrEmpty and Equals read Count with no null check.
      if (rewardsProgress_ == null) {
        rewardsProgress_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanResourceRewardSettings.Types.RewardProgress>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Reading ClanWars.Descriptor forces that class's static constructor to run before this type
    /// is first used; the comparison's result is discarded.
    /// </summary>
    static ClanResourceRewardSettings() {
      object.ReferenceEquals(global::Sh.Settings.ClanWars.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanResourceRewardSettings(input, extensionRegistry);
    }

    public static ClanResourceRewardSettings DefaultInstance {
      get { return defaultInstance; }
    }

    public override ClanResourceRewardSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool RewardsProgressNullOrEmpty {
      get { return rewardsProgress_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.ClanResourceRewardSettings.Types.RewardProgress> RewardsProgressList {
      get { return rewardsProgress_; }
    }
    
    /// <summary>
    /// Field 1 is written only when the list has entries. An empty list puts nothing on the wire,
    /// and reading that back goes through the null fallback in the parsing constructor.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (rewardsProgress_ != null && rewardsProgress_.Count > 0) {
        output.WriteMessageArray(1, rewardsProgress_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each element adds its own tag, length prefix and body. For example, an entry whose body is 5
    /// bytes costs 1 + 1 + 5 = 7, so two such entries total 14.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (rewardsProgress_ != null) {
      foreach (global::Sh.Settings.ClanResourceRewardSettings.Types.RewardProgress element in rewardsProgress_) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      }
      return size;
    }
    /// <summary>
    /// Every instance hashes to 0, which stays consistent with Equals because equal messages then
    /// share a hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      ClanResourceRewardSettings other = obj as ClanResourceRewardSettings;
      if (other == null)
        return false;
      // Lists that are the same object count as equal without a walk. Otherwise the counts must
      // match and elements are compared in order, so [A, B] and [B, A] differ.
      if (rewardsProgress_ != other.rewardsProgress_) {
        if(rewardsProgress_.Count != other.rewardsProgress_.Count) {
          return false;
        }
        for(int ix=0; ix < rewardsProgress_.Count; ix++) {
          if(!rewardsProgress_[ix].Equals(other.rewardsProgress_[ix])) {
            return false;
          }
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("rewardsProgress", rewardsProgress_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class RewardProgress : pb::GeneratedMessageLite<RewardProgress> {
        /// <summary>
        /// The default RewardProgress has value 0 and no view.
        /// </summary>
        private static readonly RewardProgress defaultInstance = new RewardProgress(0, (global::Sh.Settings.ClanResourceRewardSettings.Types.ClanChestView)null);

        private readonly int value_;
        private readonly global::Sh.Settings.ClanResourceRewardSettings.Types.ClanChestView view_;
        private RewardProgress () {}
        public RewardProgress (int _value, global::Sh.Settings.ClanResourceRewardSettings.Types.ClanChestView _view) {
          value_ = _value;
          view_ = _view;
        }
        
        /// <summary>
        /// Tag 8 is field 1 as a varint (1 &lt;&lt; 3 | 0), and tag 26 is field 3, length-delimited
        /// (3 &lt;&lt; 3 | 2). Field 2 has no case, so it falls to ParseUnknownField.
        /// </summary>
        public RewardProgress(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 8: {
                // A repeated tag 8 overwrites value_, so the last occurrence wins.
                input.ReadInt32(out value_);
                break;
              }
              case 26: {
                // A later tag 26 replaces the view parsed earlier instead of merging with it.
                view_ = input.ReadMessage(global::Sh.Settings.ClanResourceRewardSettings.Types.ClanChestView.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        static RewardProgress() {
          object.ReferenceEquals(global::Sh.Settings.ClanWars.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new RewardProgress(input, extensionRegistry);
        }

        public static RewardProgress DefaultInstance {
          get { return defaultInstance; }
        }

        public override RewardProgress DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int Value {
          get { return value_; }
        }
        
        public global::Sh.Settings.ClanResourceRewardSettings.Types.ClanChestView View {
          get { return view_; }
        }
        
        /// <summary>
        /// value_ is written without a check for zero. The view is skipped when null, so a null
        /// view and an absent field 3 read back alike.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, value_);
          if (view_ != null) {
            output.WriteMessage(3, view_);
          }
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          // Example: a value of 300 is a two-byte varint, so with the one-byte tag for field 1
          // this adds 3.
          size += pb::CodedOutputStream.ComputeInt32Size(1, value_);
          if (view_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, view_);
          }
          return size;
        }
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }

        public override bool Equals(object obj) {
          RewardProgress other = obj as RewardProgress;
          if (other == null)
            return false;
          if (value_ != other.value_) return false;
          // Two null views are equal. A null view against a set one, or two views whose Equals
          // fails, makes the messages differ. When only other.view_ is null, ClanChestView.Equals
          // returns false through its own null check.
          if (view_ == null && other.view_ != null || view_ != null && !view_.Equals(other.view_)) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("value", true, value_, writer);
          PrintField("view", true, view_, writer);
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ClanChestView : pb::GeneratedMessageLite<ClanChestView> {
        /// <summary>
        /// All four fields start null in the default instance.
        /// </summary>
        private static readonly ClanChestView defaultInstance = new ClanChestView((string)null, (string)null, (string)null, (RewardPack)null);

        private readonly string name_;
        private readonly string icon_;
        private readonly string prefab_;
        private readonly RewardPack rewardPackView_;
        private ClanChestView () {}
        public ClanChestView (string _name, string _icon, string _prefab, RewardPack _rewardPackView) {
          name_ = _name;
          icon_ = _icon;
          prefab_ = _prefab;
          rewardPackView_ = _rewardPackView;
        }
        
        /// <summary>
        /// Tags 10, 18 and 26 are fields 1, 2 and 3 as length-delimited strings. Tag 42 is field 5
        /// (5 &lt;&lt; 3 | 2), holding a RewardPack. Field 4 has no case and goes to
        /// ParseUnknownField.
        /// </summary>
        public ClanChestView(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadString(out name_);
                break;
              }
              case 18: {
                input.ReadString(out icon_);
                break;
              }
              case 26: {
                input.ReadString(out prefab_);
                break;
              }
              case 42: {
                rewardPackView_ = input.ReadMessage(RewardPack.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        static ClanChestView() {
          object.ReferenceEquals(global::Sh.Settings.ClanWars.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ClanChestView(input, extensionRegistry);
        }

        public static ClanChestView DefaultInstance {
          get { return defaultInstance; }
        }

        public override ClanChestView DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public string Name {
          get { return name_; }
        }
        
        public string Icon {
          get { return icon_; }
        }
        
        public string Prefab {
          get { return prefab_; }
        }
        
        public RewardPack RewardPackView {
          get { return rewardPackView_; }
        }
        
        /// <summary>
        /// The three strings are written with no null check, and only rewardPackView_ is guarded.
        /// CalcSerializedSize counts the same fields under the same conditions.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteString(1, name_);
          output.WriteString(2, icon_);
          output.WriteString(3, prefab_);
          if (rewardPackView_ != null) {
            output.WriteMessage(5, rewardPackView_);
          }
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeStringSize(1, name_);
          size += pb::CodedOutputStream.ComputeStringSize(2, icon_);
          size += pb::CodedOutputStream.ComputeStringSize(3, prefab_);
          if (rewardPackView_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(5, rewardPackView_);
          }
          return size;
        }
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }

        public override bool Equals(object obj) {
          ClanChestView other = obj as ClanChestView;
          if (other == null)
            return false;
          // String fields compare with the string == operator, which compares by value: two
          // distinct strings with the same text match, and null equals only null.
          if (name_ != other.name_) return false;
          if (icon_ != other.icon_) return false;
          if (prefab_ != other.prefab_) return false;
          // When this side's pack is set, the result rests on RewardPack.Equals.
          if (rewardPackView_ == null && other.rewardPackView_ != null || rewardPackView_ != null && !rewardPackView_.Equals(other.rewardPackView_)) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("name", true, name_, writer);
          PrintField("icon", true, icon_, writer);
          PrintField("prefab", true, prefab_, writer);
          PrintField("rewardPackView", true, rewardPackView_, writer);
        }
      }
      
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
