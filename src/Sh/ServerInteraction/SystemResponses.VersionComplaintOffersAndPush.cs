#pragma warning disable 1591, 0612
using System;
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  /// <summary>
  /// Holds an optional ClientVersionInfo message and an optional reloadImmediately flag; every
  /// field is readonly, so an instance never changes after construction.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClientVersionInfoResponse : GeneratedMessageLite<ClientVersionInfoResponse> {
    /// <summary>
    /// Passing false rather than null marks reloadImmediately as present, so the default instance
    /// reports HasReloadImmediately as true and serializes field 2 with value false.
    /// </summary>
    private static readonly ClientVersionInfoResponse defaultInstance = new ClientVersionInfoResponse(null, false);
    /// <summary>
    /// Extension handle that binds this message into BaseResponse at CmdFieldNumber.
    /// </summary>
    public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ClientVersionInfoResponse> Cmd;
    public const int CmdFieldNumber = 117;
    
    private readonly global::Sh.ServerInteraction.ClientVersionInfo info_;
    /// <summary>
    /// Presence flag kept apart from the value, so an explicit false can be told apart from an
    /// absent field.
    /// </summary>
    private readonly bool hasReloadImmediately;
    private readonly bool reloadImmediately_;
    
    private ClientVersionInfoResponse() {
    }
    
    /// <summary>
    /// A null _reloadImmediately leaves both the presence flag and the value false; _info may be
    /// null, and WriteTo then omits field 1.
    /// </summary>
    public ClientVersionInfoResponse(global::Sh.ServerInteraction.ClientVersionInfo _info, bool? _reloadImmediately) {
      info_ = _info;
      if (_reloadImmediately != null) {
        reloadImmediately_ = _reloadImmediately.Value;
        hasReloadImmediately = true;
      }
    }
    
    /// <summary>
    /// Each tag equals field number times 8 plus wire type, so 10 is field 1 length-delimited and
    /// 16 is field 2 varint.
    /// </summary>
    public ClientVersionInfoResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A zero tag is never valid in the protobuf wire format, so parsing stops with an
          // exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is embedded as a group, and reading
            // returns here without consuming further fields.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any other tag is handed to ParseUnknownField, and the loop then reads the next tag.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // The field is assigned on each occurrence of tag 10, so a later copy of field 1
            // replaces an earlier one.
            info_ = input.ReadMessage(global::Sh.ServerInteraction.ClientVersionInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            // ReadBool's return value becomes the presence flag, and the decoded value lands in
            // reloadImmediately_.
            hasReloadImmediately = input.ReadBool(out reloadImmediately_);
            break;
          }
        }
      }
      
      // Runs after the input is exhausted, as opposed to the end-group exit above.
      input.CheckLastTagZero();
    }
    
    static ClientVersionInfoResponse() {
      // Reads SystemResponses.Descriptor only for the side effect of running that type's static
      // initialization before this class is used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemResponses.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClientVersionInfoResponse(input, extensionRegistry);
    }
    
    public static ClientVersionInfoResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClientVersionInfoResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.ServerInteraction.ClientVersionInfo Info {
      get { return info_; }
    }
    
    public bool HasReloadImmediately {
      get { return hasReloadImmediately; }
    }
    public bool ReloadImmediately {
      get { return reloadImmediately_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes the size before writing; the returned value is not used here.
      CalcSerializedSize();
      if (info_ != null) {
        output.WriteMessage(1, info_);
      }
      // Written whenever present, so a flag explicitly set to false is still sent.
      if (hasReloadImmediately) {
        output.WriteBool(2, ReloadImmediately);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    int CalcSerializedSize() {
      int size = 0;
      if (info_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, info_);
      }
      if (hasReloadImmediately) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, ReloadImmediately);
      }
      return size;
    }
    
    /// <summary>
    /// Every instance returns the same hash, so hash-based collections distinguish instances by
    /// Equals alone.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      ClientVersionInfoResponse other = obj as ClientVersionInfoResponse;
      if (ReferenceEquals(null, other)) { return false; }
      // Two null infos count as equal; a non-null info delegates to ClientVersionInfo.Equals.
      if (info_ == null && other.info_ != null || info_ != null && !info_.Equals(other.info_)) return false;
      // The flag values are compared only when both sides have them; a present-versus-absent
      // mismatch fails first.
      if (hasReloadImmediately != other.hasReloadImmediately || hasReloadImmediately && !reloadImmediately_.Equals(other.reloadImmediately_)) return false;
      return true;
    }
    
    public override void PrintTo(StringBuilder writer) {
      // Info is always printed as present, even when info_ is null.
      PrintField("info", true, info_, writer);
      PrintField("reloadImmediately", hasReloadImmediately, reloadImmediately_, writer);
    }
  }
  
  /// <summary>
  /// Reports the outcome of a chat message complaint as a single enum field.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ComplainChatMsgResultResponse : GeneratedMessageLite<ComplainChatMsgResultResponse> {
    /// <summary>
    /// The default instance holds COMPLAIN_OK, the same value the field initializer gives.
    /// </summary>
    private static readonly ComplainChatMsgResultResponse defaultInstance = new ComplainChatMsgResultResponse(global::Sh.ServerInteraction.ComplainChatMsgResultResponse.Types.ComplainResultType.COMPLAIN_OK);
    public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ComplainChatMsgResultResponse> Cmd;
    public const int CmdFieldNumber = 118;
    
    /// <summary>
    /// Because of this initializer, a stream without field 1 parses as COMPLAIN_OK rather than as a
    /// zero value.
    /// </summary>
    private readonly global::Sh.ServerInteraction.ComplainChatMsgResultResponse.Types.ComplainResultType resultType_ = global::Sh.ServerInteraction.ComplainChatMsgResultResponse.Types.ComplainResultType.COMPLAIN_OK;
    
    private ComplainChatMsgResultResponse() {
    }
    
    public ComplainChatMsgResultResponse(global::Sh.ServerInteraction.ComplainChatMsgResultResponse.Types.ComplainResultType _resultType) {
      resultType_ = _resultType;
    }
    
    /// <summary>
    /// Tag 8 is field 1 as a varint; the enum is the message's only known field.
    /// </summary>
    public ComplainChatMsgResultResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Passed by ref, so the initializer value stays in place unless ReadEnum overwrites
            // it.
            input.ReadEnum(ref resultType_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static ComplainChatMsgResultResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemResponses.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ComplainChatMsgResultResponse(input, extensionRegistry);
    }
    
    public static ComplainChatMsgResultResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ComplainChatMsgResultResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Numbering starts at 1, so no member corresponds to the integer 0.
      /// </summary>
      public enum ComplainResultType {
        COMPLAIN_OK = 1,
        COMPLAIN_LIMIT_ACHIEVED = 2,
        COMPLAIN_DUPLICATE = 3,
      }
    }
    
    public global::Sh.ServerInteraction.ComplainChatMsgResultResponse.Types.ComplainResultType ResultType {
      get { return resultType_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Field 1 is written unconditionally, including when it holds the default COMPLAIN_OK.
      output.WriteEnum(1, (int) ResultType, ResultType);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    int CalcSerializedSize() {
      int size = 0;
      // ComputeEnumSize counts the tag byte as well as the varint value.
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) ResultType);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      ComplainChatMsgResultResponse other = obj as ComplainChatMsgResultResponse;
      if (ReferenceEquals(null, other)) { return false; }
      if (resultType_ != other.resultType_) return false;
      return true;
    }
    
    public override void PrintTo(StringBuilder writer) {
      PrintField("resultType", true, resultType_, writer);
    }
  }
  
  /// <summary>
  /// Lists offers newly available to the client and ids of offers that were switched off.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class OfferChangesResponse : GeneratedMessageLite<OfferChangesResponse> {
    /// <summary>
    /// Both nulls become shared empty collections, so the default instance holds no offers and no
    /// ids.
    /// </summary>
    private static readonly OfferChangesResponse defaultInstance = new OfferChangesResponse(null, null);
    public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.OfferChangesResponse> Cmd;
    public const int CmdFieldNumber = 119;
    
    private readonly ReadOnlyCollection<global::Sh.ServerInteraction.OfferState> newOffers_;
    private readonly ReadOnlyCollection<int> disabledOfferIds_;
    
    /// <summary>
    /// A null list becomes the cached empty collection; a non-null list is wrapped rather than
    /// copied, so later changes the caller makes to it show through.
    /// </summary>
    public OfferChangesResponse(IList<global::Sh.ServerInteraction.OfferState> _newOffers, IList<int> _disabledOfferIds) {
      newOffers_ = _newOffers == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.OfferState>() : new ReadOnlyCollection<global::Sh.ServerInteraction.OfferState>(_newOffers);
      disabledOfferIds_ = _disabledOfferIds == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>() : new ReadOnlyCollection<int>(_disabledOfferIds);
    }
    
    /// <summary>
    /// Tag 10 is field 1 as embedded messages; tags 16 and 18 are field 2 in unpacked varint and
    /// packed length-delimited form.
    /// </summary>
    public OfferChangesResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Each occurrence of tag 10 assigns whatever collection ReadMessageArray returns.
            newOffers_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.OfferState.DefaultInstance, extensionRegistry);
            break;
          }
          // Both wire forms of field 2 are accepted, so senders may use packed or unpacked
          // encoding.
          case 16:
          case 18: {
            disabledOfferIds_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      
      // Absent repeated fields are replaced with shared empty collections, so neither list is ever
      // null after construction.
      if (newOffers_ == null) {
        newOffers_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.OfferState>();
      }
      if (disabledOfferIds_ == null) {
        disabledOfferIds_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }
    
    static OfferChangesResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemResponses.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new OfferChangesResponse(input, extensionRegistry);
    }
    
    public static OfferChangesResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override OfferChangesResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// A plain Count check is enough because both construction paths rule out null.
    /// </summary>
    public bool NewOffersNullOrEmpty {
      get { return newOffers_.Count == 0; }
    }
    public ReadOnlyCollection<global::Sh.ServerInteraction.OfferState> NewOffersList {
      get { return newOffers_; }
    }
    
    public bool DisabledOfferIdsNullOrEmpty {
      get { return disabledOfferIds_.Count == 0; }
    }
    public ReadOnlyCollection<int> DisabledOfferIdsList {
      get { return disabledOfferIds_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Empty lists are skipped entirely, so an empty response writes no bytes.
      if (newOffers_ != null && newOffers_.Count > 0) {
        output.WriteMessageArray(1, newOffers_);
      }
      if (disabledOfferIds_ != null && disabledOfferIds_.Count > 0) {
        output.WriteInt32Array(2, disabledOfferIds_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Each offer adds its full tagged message size; each id adds its varint size plus one byte.
    /// For ids 5 and 300 that is 1 + 2 = 3 data bytes plus 2, giving 5.
    /// </summary>
    int CalcSerializedSize() {
      int size = 0;
      if (newOffers_ != null) {
        foreach (global::Sh.ServerInteraction.OfferState element in newOffers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      {
        int dataSize = 0;
        foreach (int element in DisabledOfferIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds one byte per element for the field-2 tag, which fits in a single byte.
        size += disabledOfferIds_.Count;
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      OfferChangesResponse other = obj as OfferChangesResponse;
      if (ReferenceEquals(null, other)) { return false; }
      // The same collection instance on both sides, such as the shared empty one, skips the loop;
      // otherwise lists must match in length and element order.
      if (newOffers_ != other.newOffers_) {
        if (newOffers_.Count != other.newOffers_.Count) return false;
        for (int ix = 0; ix < newOffers_.Count; ix++) {
          if (!newOffers_[ix].Equals(other.newOffers_[ix])) return false;
        }
      }
      if (disabledOfferIds_ != other.disabledOfferIds_) {
        if (disabledOfferIds_.Count != other.disabledOfferIds_.Count) return false;
        for (int ix = 0; ix < disabledOfferIds_.Count; ix++) {
          if (disabledOfferIds_[ix] != other.disabledOfferIds_[ix]) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(StringBuilder writer) {
      PrintField("newOffers", newOffers_, writer);
      PrintField("disabledOfferIds", disabledOfferIds_, writer);
    }
  }
  
  /// <summary>
  /// Names the single offer, by id, whose application failed.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class OfferApplicationFailedResponse : GeneratedMessageLite<OfferApplicationFailedResponse> {
    /// <summary>
    /// The default instance carries offer id 0.
    /// </summary>
    private static readonly OfferApplicationFailedResponse defaultInstance = new OfferApplicationFailedResponse(0);
    public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.OfferApplicationFailedResponse> Cmd;
    public const int CmdFieldNumber = 120;
    
    private readonly int offerId_;
    
    private OfferApplicationFailedResponse() {
    }
    
    public OfferApplicationFailedResponse(int _offerId) {
      offerId_ = _offerId;
    }
    
    /// <summary>
    /// Tag 8 is field 1 as a varint; if it never appears, offerId_ keeps its default 0.
    /// </summary>
    public OfferApplicationFailedResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out offerId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static OfferApplicationFailedResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemResponses.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new OfferApplicationFailedResponse(input, extensionRegistry);
    }
    
    public static OfferApplicationFailedResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override OfferApplicationFailedResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int OfferId {
      get { return offerId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Field 1 is always written, including when the id is 0.
      output.WriteInt32(1, OfferId);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    int CalcSerializedSize() {
      int size = 0;
      // ComputeInt32Size counts the tag as well as the varint value.
      size += pb::CodedOutputStream.ComputeInt32Size(1, OfferId);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      OfferApplicationFailedResponse other = obj as OfferApplicationFailedResponse;
      if (ReferenceEquals(null, other)) { return false; }
      if (offerId_ != other.offerId_) return false;
      return true;
    }
    
    public override void PrintTo(StringBuilder writer) {
      PrintField("offerId", true, offerId_, writer);
    }
  }
  
  /// <summary>
  /// Carries the push notification types the user has disabled, plus an optional iOS permission
  /// flag.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PushNotificationSettingsResponse : GeneratedMessageLite<PushNotificationSettingsResponse> {
    /// <summary>
    /// Passing false rather than null marks the permission flag as present, so the default instance
    /// reports HasIosPermissionGranted as true and serializes field 2.
    /// </summary>
    private static readonly PushNotificationSettingsResponse defaultInstance = new PushNotificationSettingsResponse(null, false);
    public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.PushNotificationSettingsResponse> Cmd;
    public const int CmdFieldNumber = 121;
    
    private readonly ReadOnlyCollection<global::Sh.Settings.PushNotificationType> disabledTypes_;
    private readonly bool hasIosPermissionGranted;
    private readonly bool iosPermissionGranted_;
    
    /// <summary>
    /// A null _disabledTypes becomes the cached empty collection, and a null _iosPermissionGranted
    /// leaves the flag absent.
    /// </summary>
    public PushNotificationSettingsResponse(IList<global::Sh.Settings.PushNotificationType> _disabledTypes, bool? _iosPermissionGranted) {
      disabledTypes_ = _disabledTypes == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.PushNotificationType>() : new ReadOnlyCollection<global::Sh.Settings.PushNotificationType>(_disabledTypes);
      if (_iosPermissionGranted != null) {
        iosPermissionGranted_ = _iosPermissionGranted.Value;
        hasIosPermissionGranted = true;
      }
    }
    
    /// <summary>
    /// Tags 8 and 10 are field 1 as unpacked or packed enums; tag 16 is field 2 as a varint bool.
    /// </summary>
    public PushNotificationSettingsResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8:
          case 10: {
            disabledTypes_ = input.ReadEnumArray<global::Sh.Settings.PushNotificationType>(tag);
            break;
          }
          case 16: {
            // ReadBool's return value becomes the presence flag for field 2.
            hasIosPermissionGranted = input.ReadBool(out iosPermissionGranted_);
            break;
          }
        }
      }
      
      // Replaces an absent list with the shared empty collection, so disabledTypes_ is never null
      // and Count can be read without a check.
      if (disabledTypes_ == null) {
        disabledTypes_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.PushNotificationType>();
      }
      input.CheckLastTagZero();
    }
    
    static PushNotificationSettingsResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemResponses.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PushNotificationSettingsResponse(input, extensionRegistry);
    }
    
    public static PushNotificationSettingsResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PushNotificationSettingsResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool DisabledTypesNullOrEmpty {
      get { return disabledTypes_.Count == 0; }
    }
    public ReadOnlyCollection<global::Sh.Settings.PushNotificationType> DisabledTypesList {
      get { return disabledTypes_; }
    }
    
    public bool HasIosPermissionGranted {
      get { return hasIosPermissionGranted; }
    }
    public bool IosPermissionGranted {
      get { return iosPermissionGranted_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing for field 1.
      if (disabledTypes_.Count > 0) {
        output.WriteEnumArray(1, disabledTypes_);
      }
      if (hasIosPermissionGranted) {
        output.WriteBool(2, IosPermissionGranted);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// For three disabled types whose values are each below 128, the data is 3 bytes, and one tag
    /// byte per element adds 3 more, giving 6; the bool adds its tagged size when present.
    /// </summary>
    int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        if (disabledTypes_.Count > 0) {
          foreach (global::Sh.Settings.PushNotificationType element in disabledTypes_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += disabledTypes_.Count;
        }
      }
      if (hasIosPermissionGranted) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, IosPermissionGranted);
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      PushNotificationSettingsResponse other = obj as PushNotificationSettingsResponse;
      if (ReferenceEquals(null, other)) { return false; }
      // Reference-equal lists skip the comparison; otherwise types must match one by one in the
      // same order.
      if (disabledTypes_ != other.disabledTypes_) {
        if (disabledTypes_.Count != other.disabledTypes_.Count) return false;
        for (int ix = 0; ix < disabledTypes_.Count; ix++) {
          if (disabledTypes_[ix] != other.disabledTypes_[ix]) return false;
        }
      }
      // The permission value counts only when both sides have the flag; differing presence alone
      // makes the messages unequal.
      if (hasIosPermissionGranted != other.hasIosPermissionGranted || hasIosPermissionGranted && !iosPermissionGranted_.Equals(other.iosPermissionGranted_)) return false;
      return true;
    }
    
    public override void PrintTo(StringBuilder writer) {
      PrintField("disabledTypes", disabledTypes_, writer);
      // The presence flag decides whether iosPermissionGranted is printed as set.
      PrintField("iosPermissionGranted", hasIosPermissionGranted, iosPermissionGranted_, writer);
    }
  }
}

#pragma warning restore 1591, 0612
