/*
 * Immutable protobuf-lite messages for festival shop settings: a global progress reward holding
 * rewards per throne grade, a shop visual with a type and extension payloads, and the shop itself
 * with visual settings and groups. Each message is built either from plain values or from a coded
 * input stream that is read tag by tag. It writes itself back under the same field numbers, and a
 * parallel size method counts the same fields under the same conditions. The static Ext fields of
 * the two visual payloads are assigned in the static constructor of the Proto.FestivalShop class.
 * Each message's static constructor reads a Descriptor field so that this setup runs before the
 * message is used. RegisterAllExtensions puts both extensions into a registry, and parsers look up
 * FestivalShopVisual extension fields in that registry.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Sh.Settings {
  
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalGlobalProgressReward : Google.ProtocolBuffers.GeneratedMessageLite<FestivalGlobalProgressReward> {

    /// <summary>
    /// The default instance has id 0 and progress 0. Because the list argument is null, it gets the
    /// cached empty collection, so RewardsPerThroneGradeList is not null on it.
    /// </summary>
    private static readonly FestivalGlobalProgressReward defaultInstance = new FestivalGlobalProgressReward(0, 0L, null);
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Pairs one throne grade with one Reward and cannot be changed after construction. Instances
      /// are the elements of the outer message's repeated field 3.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class RewardWithThroneGrade : Google.ProtocolBuffers.GeneratedMessageLite<RewardWithThroneGrade> {

        /// <summary>
        /// Grade 0 and no reward. This instance is the prototype handed to ReadMessageArray for
        /// every parsed element.
        /// </summary>
        private static readonly RewardWithThroneGrade defaultInstance = new RewardWithThroneGrade(0, null);
        private readonly int throneGrade_;
        public int ThroneGrade {
          get {
            return throneGrade_;
          }
        }
        
        private readonly Reward reward_;
        public Reward Reward {
          get {
            return reward_;
          }
        }
        
        /// <summary>
        /// Leaves throneGrade_ at 0 and reward_ at null.
        /// </summary>
        private RewardWithThroneGrade() {
        }

        public RewardWithThroneGrade(int _throneGrade, Reward _reward) {
          throneGrade_ = _throneGrade;
          reward_ = _reward;
        }

        /// <summary>
        /// Reads tags until ReadTag reports none left. A tag is the field number times 8 plus the
        /// wire type, so 8 is field 1 as a varint and 18 is field 2 length-delimited. Other fields
        /// go to ParseUnknownField.
        /// </summary>
        public RewardWithThroneGrade(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              // Tag 0 never names a valid field, so it is rejected rather than read as field 0.
              case 0: {
                throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag closes this message when it is embedded as a group, so the
                // method returns before the final check after the loop.
                if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 8: {
                  // Example: the bytes 08 05 give tag 8 and then grade 5.
                  input.ReadInt32(out throneGrade_);
                break;
              }
              case 18: {
                // The Reward default instance is the prototype for building the nested message. A
                // later field 2 replaces this value, because the result is assigned.
                reward_ = input.ReadMessage<Reward>(global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        static RewardWithThroneGrade() {
          // Reading a static field of another class forces that class's static initializer to run
          // first. The comparison result itself is discarded.
          object.ReferenceEquals(global::Sh.Settings.Proto.FestivalGlobalProgress.Descriptor, null);
        }

        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          return new RewardWithThroneGrade(input, extensionRegistry);
        }
        public static RewardWithThroneGrade DefaultInstance {
          get {
            return defaultInstance;
          }
        }
        
        public override RewardWithThroneGrade DefaultInstanceForType {
          get {
            return DefaultInstance;
          }
        }

        /// <summary>
        /// Both fields are printed, including a null reward.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("throneGrade", true, throneGrade_, writer);
          PrintField("reward", true, reward_, writer);
        }
        /// <summary>
        /// Returns 0 for every instance. This stays consistent with Equals, since objects that
        /// compare equal get equal hashes.
        /// </summary>
        public override int GetHashCode() {
          unchecked {
            return 0; 
          }
        }
        
        public override bool Equals(object obj) {
          RewardWithThroneGrade other = obj as RewardWithThroneGrade;
          if (other == null) return false;
          if (throneGrade_ != other.throneGrade_) return false;
          // A null reward equals only a null reward. A non-null reward defers to Reward.Equals,
          // which receives the other reward even when that one is null.
          if (reward_ == null && other.reward_ != null || reward_ != null && !reward_.Equals(other.reward_)) return false;
          return true;
        }

        #region Lite runtime methods
        /// <summary>
        /// Field 1 is written even when it is 0; field 2 is skipped when null. CalcSerializedSize
        /// uses the same conditions, so SerializedSize matches the bytes written.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
          int size = SerializedSize;

          output.WriteInt32(1, throneGrade_);
          if (reward_ != null) {
            output.WriteMessage(2, reward_);
          }
        }
        
        /// <summary>
        /// Recomputed on every read; nothing is cached.
        /// </summary>
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        /// <summary>
        /// Example: grade 3 with no reward is one tag byte plus one varint byte, so 2.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, throneGrade_);
          if (reward_ != null) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, reward_);
          }
          return size;
        }

   
        #endregion
        
      }
      
    }
    #endregion
    /// <summary>
    /// Gives the list the cached empty collection, so the Count-based members below never meet
    /// null.
    /// </summary>
    private FestivalGlobalProgressReward() {
        rewardsPerThroneGrade_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.FestivalGlobalProgressReward.Types.RewardWithThroneGrade>();
    }
    
    private readonly int id_;
    public int Id {
      get {
        return id_;
      }
    }
    
    private readonly long progressValue_;
    public long ProgressValue {
      get {
        return progressValue_;
      }
    }
    
    /// <summary>
    /// Non-null after every constructor: the value constructor and the stream constructor both fall
    /// back to the cached empty collection.
    /// </summary>
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.FestivalGlobalProgressReward.Types.RewardWithThroneGrade> rewardsPerThroneGrade_;
    /// <summary>
    /// Checks only Count and relies on the field never being null.
    /// </summary>
    public bool RewardsPerThroneGradeNullOrEmpty {
      get {
        return rewardsPerThroneGrade_.Count == 0;
      }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.FestivalGlobalProgressReward.Types.RewardWithThroneGrade> RewardsPerThroneGradeList {
      get {
        return rewardsPerThroneGrade_;
      }
    }

    public FestivalGlobalProgressReward(int _id, long _progressValue, IList<global::Sh.Settings.FestivalGlobalProgressReward.Types.RewardWithThroneGrade> _rewardsPerThroneGrade) {
      this.id_ = _id;
      this.progressValue_ = _progressValue;

      // A ReadOnlyCollection is a view over the list it wraps, so changes the caller later makes
      // to that list show through here.
      this.rewardsPerThroneGrade_  =  _rewardsPerThroneGrade == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.FestivalGlobalProgressReward.Types.RewardWithThroneGrade>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.FestivalGlobalProgressReward.Types.RewardWithThroneGrade>(_rewardsPerThroneGrade);
    }

    /// <summary>
    /// Uses the same tag loop as the nested type. Tag 8 is the id (field 1, varint), and 16 is the
    /// progress value (field 2, varint read as 64 bits). Tag 26 is field 3, length-delimited,
    /// holding RewardWithThroneGrade entries.
    /// </summary>
    public FestivalGlobalProgressReward(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
              input.ReadInt32(out id_);
            break;
          }
          case 16: {
              input.ReadInt64(out progressValue_);
            break;
          }
          case 26: {
              // ReadMessageArray receives the current tag and the element prototype, and its
              // result replaces the field.
              rewardsPerThroneGrade_ = input.ReadMessageArray<global::Sh.Settings.FestivalGlobalProgressReward.Types.RewardWithThroneGrade>(tag, global::Sh.Settings.FestivalGlobalProgressReward.Types.RewardWithThroneGrade.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // The private constructor does not run here, so the list is still null when field 3 never
      // appeared. The empty collection is filled in to keep the field non-null.
      if (rewardsPerThroneGrade_ == null) {
          rewardsPerThroneGrade_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.FestivalGlobalProgressReward.Types.RewardWithThroneGrade>();
      }
      input.CheckLastTagZero();
    }

    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    static FestivalGlobalProgressReward() {
      // Runs the static setup of the class holding Descriptor before any member here is used.
      object.ReferenceEquals(global::Sh.Settings.Proto.FestivalGlobalProgress.Descriptor, null);
    }

    /// <summary>
    /// Lets the runtime build a new instance from a stream through any existing instance, usually
    /// DefaultInstance.
    /// </summary>
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new FestivalGlobalProgressReward(input, extensionRegistry);
    }
    public static FestivalGlobalProgressReward DefaultInstance {
      get {
          return defaultInstance;
      }
    }
    
    public override FestivalGlobalProgressReward DefaultInstanceForType {
      get {
          return DefaultInstance;
      }
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("progressValue", true, progressValue_, writer);
      // A repeated field uses the overload that takes the whole collection instead of a presence
      // flag.
      PrintField("rewardsPerThroneGrade", rewardsPerThroneGrade_, writer);
    }
    public override int GetHashCode() {
      unchecked {
          return 0;
      }
    }
    
    public override bool Equals(object obj) {
      FestivalGlobalProgressReward other = obj as FestivalGlobalProgressReward;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (progressValue_ != other.progressValue_) return false;
      // The reference check comes first, so two messages sharing a collection, such as the cached
      // empty one, skip the loop. Otherwise counts must match and elements are compared in order,
      // so the same rewards in a different order are unequal.
      if (rewardsPerThroneGrade_ != other.rewardsPerThroneGrade_) {
        if (rewardsPerThroneGrade_.Count != other.rewardsPerThroneGrade_.Count) {
          return false;
        }
        for (int ix=0; ix < rewardsPerThroneGrade_.Count; ix++) {
          if (!rewardsPerThroneGrade_[ix].Equals(other.rewardsPerThroneGrade_[ix])) return false;
        }
      }
        
      return true;
    }

    #region Lite runtime methods
    /// <summary>
    /// Fields 1 and 2 are always written; field 3 is written only when the list has elements.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      int size = SerializedSize;

      output.WriteInt32(1, id_);
      output.WriteInt64(2, progressValue_);
      if (rewardsPerThroneGrade_ != null && rewardsPerThroneGrade_.Count > 0) {
        output.WriteMessageArray(3, rewardsPerThroneGrade_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Each element adds its own tag and length prefix, so two elements add ComputeMessageSize
    /// twice. An empty list adds nothing, which matches WriteTo skipping it.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, id_);
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, progressValue_);
      if (rewardsPerThroneGrade_ != null) {
        foreach (global::Sh.Settings.FestivalGlobalProgressReward.Types.RewardWithThroneGrade element in rewardsPerThroneGrade_) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }
    #endregion
    
  }
  #endregion
  
}

#region Extensions
namespace Sh.Settings.Proto { 

  /// <summary>
  /// Holds the extension setup for FestivalShopVisual. Descriptor stays null; message classes read
  /// it only to trigger the static constructor below.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class FestivalShop {
    internal static readonly object Descriptor = null;

    /// <summary>
    /// Assigns both Ext fields, which are null until this runs. Each extension is tied to
    /// FestivalShopVisual as its container and uses its payload's default instance as prototype. It
    /// also carries the payload's field number, 100 or 101, and message as the field type.
    /// </summary>
    static FestivalShop() {
      FestivalShopLikeOfferVisual.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<FestivalShopVisual, FestivalShopLikeOfferVisual>("Sh.Settings.FestivalShopLikeOfferVisual.ext", FestivalShopVisual.DefaultInstance, null, FestivalShopLikeOfferVisual.DefaultInstance, null, FestivalShopLikeOfferVisual.ExtFieldNumber, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      FestivalShopVisualMerchant.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<FestivalShopVisual, FestivalShopVisualMerchant>("Sh.Settings.FestivalShopVisualMerchant.ext", FestivalShopVisual.DefaultInstance, null, FestivalShopVisualMerchant.DefaultInstance, null, FestivalShopVisualMerchant.ExtFieldNumber, Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }

    #region Extension registration
    /// <summary>
    /// Calling this runs the static constructor first, so neither Ext value added is null. A
    /// FestivalShopVisual parser given this registry looks up fields 100 and 101 there.
    /// </summary>
    public static void RegisterAllExtensions(Google.ProtocolBuffers.ExtensionRegistry registry) {
      registry.Add(FestivalShopLikeOfferVisual.Ext);
      registry.Add(FestivalShopVisualMerchant.Ext);
    }
    #endregion
  }
}
#endregion Extensions

#region Messages
namespace Sh.Settings {
  /// <summary>
  /// Carries a Type and, as an extendable message, payloads stored under extension field numbers,
  /// such as the like-offer visual (100) and the merchant visual (101).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalShopVisual : Google.ProtocolBuffers.ExtendableMessageLite<FestivalShopVisual> {
    /// <summary>
    /// The default instance has type LIKE_OFFER.
    /// </summary>
    private static readonly FestivalShopVisual defaultInstance = new FestivalShopVisual(global::Sh.Settings.FestivalShopVisual.Types.Type.LIKE_OFFER);
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      
      
      /// <summary>
      /// Values start at 1. A message without field 1 reads as LIKE_OFFER through the field
      /// initializer.
      /// </summary>
      public enum Type {
        LIKE_OFFER = 1,
        COMMANDER_PATH = 2,
        MERCHANT = 3,
        COLLECTION = 4
        
      }
      
    }
    #endregion

    /// <summary>
    /// The initializer runs for every constructor, including the stream one, so type_ is LIKE_OFFER
    /// when field 1 is absent.
    /// </summary>
    private readonly Types.Type type_ = Types.Type.LIKE_OFFER;
    public Types.Type Type {
      get {
        return type_;
      }
    }

    private FestivalShopVisual() {
    }


    public FestivalShopVisual(Types.Type _type) {
      type_ = _type;
    }
    /// <summary>
    /// Only tag 8 (field 1, varint) is handled directly; extension fields fall to the default
    /// branch. Example: field 100 as a length-delimited message has tag 100×8+2 = 802 and goes to
    /// ParseUnknownField with the registry.
    /// </summary>
    public FestivalShopVisual(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadEnum(ref type_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    static FestivalShopVisual() {
      object.ReferenceEquals(global::Sh.Settings.Proto.FestivalShop.Descriptor, null);
    }
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new FestivalShopVisual(input, extensionRegistry);
    }
    public static FestivalShopVisual DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FestivalShopVisual DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      // base.PrintTo appends the stored extensions after type.
      base.PrintTo(writer);
    }
    public override int GetHashCode() {
      unchecked {
          return 0;
      }
    }
    public override bool Equals(object obj) {
      FestivalShopVisual other = obj as FestivalShopVisual;
      if (other == null) return false;
      if (type_ != other.type_) return false;
      // base.Equals compares the extension contents, and is reached only after the type matched.
      if (!base.Equals(obj)) return false;
      return true;
    }

    #region Lite runtime methods
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      int size = SerializedSize;
      // Field 1 is written first; WriteUntil then emits the stored extensions with field numbers
      // below 536870912. That limit is 2^29, one past the largest field number protobuf allows, so
      // every extension follows field 1.
      Google.ProtocolBuffers.ExtendableMessageLite<FestivalShopVisual>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteEnum(1, (int) type_, type_);
      extensionWriter.WriteUntil(536870912, output);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(1, (int) Type);
      // Adds the bytes of all stored extensions, mirroring what WriteUntil writes.
      size += ExtensionsSerializedSize;
      return size;
    }

 

    #endregion
    
  }
  
  /// <summary>
  /// Holds three strings and travels as extension field 100 of FestivalShopVisual.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalShopLikeOfferVisual : Google.ProtocolBuffers.GeneratedMessageLite<FestivalShopLikeOfferVisual> {
    private static readonly FestivalShopLikeOfferVisual defaultInstance = new FestivalShopLikeOfferVisual(null, null, null);
    public const int ExtFieldNumber = 100;
    /// <summary>
    /// Assigned by the Proto.FestivalShop static constructor, which this class's static constructor
    /// triggers.
    /// </summary>
    public static Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.FestivalShopVisual, FestivalShopLikeOfferVisual> Ext;

    private readonly string mainScreenIcon_;
    public string MainScreenIcon {
      get {
        return mainScreenIcon_;
      }
    }
    
    private readonly string tabIcon_;
    public string TabIcon {
      get {
        return tabIcon_;
      }
    }
    
    private readonly string background_;
    public string Background {
      get {
        return background_;
      }
    }
    
    private FestivalShopLikeOfferVisual() {
    }


    public FestivalShopLikeOfferVisual(string _mainScreenIcon, string _tabIcon, string _background) {
      mainScreenIcon_ = _mainScreenIcon;
      tabIcon_ = _tabIcon;
      background_ = _background;
    }

    /// <summary>
    /// Tags 10, 18 and 26 are fields 1, 2 and 3, each length-delimited (field × 8 + 2).
    /// </summary>
    public FestivalShopLikeOfferVisual(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
              input.ReadString(out mainScreenIcon_);
            break;
          }
          case 18: {
              input.ReadString(out tabIcon_);
            break;
          }
          case 26: {
              input.ReadString(out background_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    static FestivalShopLikeOfferVisual() {
      object.ReferenceEquals(global::Sh.Settings.Proto.FestivalShop.Descriptor, null);
    }
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new FestivalShopLikeOfferVisual(input, extensionRegistry);
    }
    public static FestivalShopLikeOfferVisual DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FestivalShopLikeOfferVisual DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("mainScreenIcon", true, mainScreenIcon_, writer);
      PrintField("tabIcon", true, tabIcon_, writer);
      PrintField("background", true, background_, writer);
    }
    
    public override int GetHashCode() {
      unchecked {
          return 0;
      }
    }
    
    public override bool Equals(object obj) {
      FestivalShopLikeOfferVisual other = obj as FestivalShopLikeOfferVisual;
      if (other == null) return false;
      // String != compares by value in C#, and two nulls compare equal.
      if (mainScreenIcon_ != other.mainScreenIcon_) return false;
      if (tabIcon_ != other.tabIcon_) return false;
      if (background_ != other.background_) return false;
      return true;
    }

    #region Lite runtime methods
    /// <summary>
    /// All three strings are written with no null check, and CalcSerializedSize counts all three
    /// the same way.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      int size = SerializedSize;

      output.WriteString(1, mainScreenIcon_);
      output.WriteString(2, tabIcon_);
      output.WriteString(3, background_);
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(1, mainScreenIcon_);
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(2, tabIcon_);
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(3, background_);
      return size;
    }


    #endregion
    
  }

  /// <summary>
  /// Holds two strings and travels as extension field 101 of FestivalShopVisual.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalShopVisualMerchant : global::Google.ProtocolBuffers.GeneratedMessageLite<FestivalShopVisualMerchant> {
    private static readonly FestivalShopVisualMerchant defaultInstance = new FestivalShopVisualMerchant((string) null, (string) null);
    public const int ExtFieldNumber = 101;
    /// <summary>
    /// Assigned by the Proto.FestivalShop static constructor, which this class's static constructor
    /// triggers.
    /// </summary>
    public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.FestivalShopVisual, global::Sh.Settings.FestivalShopVisualMerchant> Ext;
 
    private readonly string titleLid_;
    public string TitleLid {
      get {
        return titleLid_;
      }
    }
    

    private readonly string dialogAnimationPrefab_;
    public string DialogAnimationPrefab {
      get {
        return dialogAnimationPrefab_;
      }
    }
    
    private FestivalShopVisualMerchant() {
    }


    public FestivalShopVisualMerchant(string _titleLid, string _dialogAnimationPrefab) {
      titleLid_ = _titleLid;
      dialogAnimationPrefab_ = _dialogAnimationPrefab;

    } 


    /// <summary>
    /// Tag 10 is field 1 and tag 18 is field 2, both length-delimited.
    /// </summary>
    public FestivalShopVisualMerchant(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
              input.ReadString(out titleLid_);
            break;
          }
          case 18: {
              input.ReadString(out dialogAnimationPrefab_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    static FestivalShopVisualMerchant() {
      object.ReferenceEquals(global::Sh.Settings.Proto.FestivalShop.Descriptor, null);
    }

    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new FestivalShopVisualMerchant(input, extensionRegistry);
    }
    public static FestivalShopVisualMerchant DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FestivalShopVisualMerchant DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("titleLid", true, titleLid_, writer);
      PrintField("dialogAnimationPrefab", true, dialogAnimationPrefab_, writer);
    }

    public override int GetHashCode() {
      unchecked {
          return 0; 
      }
    }
    
    public override bool Equals(object obj) {
      FestivalShopVisualMerchant other = obj as FestivalShopVisualMerchant;
      if (other == null) return false;
      // Both strings are compared by value; null equals only null.
      if (titleLid_ != other.titleLid_) return false;
      if (dialogAnimationPrefab_ != other.dialogAnimationPrefab_) return false;
      return true;
    }

    #region Lite runtime methods
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteString(1, titleLid_);
      output.WriteString(2, dialogAnimationPrefab_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(1, titleLid_);
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(2, dialogAnimationPrefab_);
      return size;
    }
 

    #endregion
    
  }

  /// <summary>
  /// A shop entry: an id, an optional FestivalShopVisual and a repeated list of groups stored under
  /// field 4.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FestivalShop : Google.ProtocolBuffers.GeneratedMessageLite<FestivalShop> {

    /// <summary>
    /// Id 0 with no visual settings and, from the null list, the cached empty groups collection.
    /// </summary>
    private static readonly FestivalShop defaultInstance = new FestivalShop(0, null, null);

    private readonly int id_;
    public int Id {
      get {
        return id_;
      }
    }
    
    /// <summary>
    /// May be null; WriteTo and CalcSerializedSize both skip field 2 then.
    /// </summary>
    private readonly global::Sh.Settings.FestivalShopVisual visualSettings_;
    public global::Sh.Settings.FestivalShopVisual VisualSettings {
      get {
        return visualSettings_;
      }
    }
    
    /// <summary>
    /// Non-null after every constructor, which is why GroupsNullOrEmpty only checks Count.
    /// </summary>
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<Group> groups_;
    public bool GroupsNullOrEmpty {
      get {
        return groups_.Count == 0;
      }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Group> GroupsList {
      get {
        return groups_;
      }
    }
    
    private FestivalShop() {
      groups_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Group>();
    }


    public FestivalShop(int _id, global::Sh.Settings.FestivalShopVisual _visualSettings, IList<global::Sh.Settings.Group> _groups) {
      id_ = _id;
      visualSettings_ = _visualSettings;
      groups_ =  _groups == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<Group>() : new System.Collections.ObjectModel.ReadOnlyCollection<Group>(_groups);

    }


    /// <summary>
    /// Handles tags 8 (field 1), 18 (field 2) and 34 (field 4, length-delimited). Field 3 is not
    /// read here, so a tag 26 goes to ParseUnknownField.
    /// </summary>
    public FestivalShop(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
                // The registry is passed on so that extension fields inside the visual settings
                // can be looked up while parsing them.
                visualSettings_ = input.ReadMessage<FestivalShopVisual>(FestivalShopVisual.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
              groups_ = input.ReadMessageArray<global::Sh.Settings.Group>(tag, global::Sh.Settings.Group.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Without field 4 on the wire the list is still null here, so it is set to the cached empty
      // collection.
      if (groups_ == null) {
          groups_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Group>();
      }
      input.CheckLastTagZero();
    }

    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    static FestivalShop() {
      // Reads the Proto.FestivalShop Descriptor, which runs the Ext setup, so code using this
      // message sees both extensions assigned.
      object.ReferenceEquals(global::Sh.Settings.Proto.FestivalShop.Descriptor, null);
    }
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.FestivalShop(input, extensionRegistry);
    }
    public static FestivalShop DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FestivalShop DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("visualSettings", true, visualSettings_, writer);
      PrintField("groups", groups_, writer);
    }

    public override int GetHashCode() {
      unchecked {
          return 0; 
      }
    }
    public override bool Equals(object obj) {
      FestivalShop other = obj as FestivalShop;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      // A null visual equals only a null visual. Otherwise FestivalShopVisual.Equals decides,
      // including its extensions.
      if (visualSettings_ == null && other.visualSettings_ != null || visualSettings_ != null && !visualSettings_.Equals(other.visualSettings_)) return false;
   
      // The reference check comes first, then count, then elements in order, so reordered groups
      // make the shops unequal.
      if (groups_ != other.groups_) {
        if (groups_.Count != other.groups_.Count) {
          return false;
        }
        for (int ix=0; ix < groups_.Count; ix++) {
          if (!groups_[ix].Equals(other.groups_[ix])) return false;
        }
      }
        

      return true;
    }

    #region Lite runtime methods
    /// <summary>
    /// Fields are written in the order 1, 2, 4. Field 2 is skipped when null, and field 4 when the
    /// list is empty.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, id_);
      if (visualSettings_ != null) {
        output.WriteMessage(2, visualSettings_);
      }
      if (groups_ != null && groups_.Count > 0) {
        output.WriteMessageArray(4, groups_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Example: id 7 with no visual settings and no groups is one tag byte plus one varint byte, so
    /// 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, id_);
      if (visualSettings_ != null) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, visualSettings_);
      }
      if (groups_ != null) {
        foreach (global::Sh.Settings.Group element in groups_) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      return size;
    }

    #endregion
    
  }
  #endregion
}
