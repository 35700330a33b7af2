/*
 * Immutable protobuf message that holds a read-only list of Reward messages as repeated field 1
 * and nothing else. Both constructors settle on a ReadOnlyCollection: the list constructor wraps
 * the caller's list or uses a shared empty one, and the stream constructor collects the parsed
 * entries. WriteTo writes the entries only when there are some, and CalcSerializedSize sums one
 * tagged, length-prefixed record per reward. Equals treats two responses as equal when their
 * rewards match in count, order and value.
 */
using System;
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;

namespace Sh.ServerInteraction {
[global::System.Diagnostics.DebuggerNonUserCode]
public sealed class PlayerProfilePostedInFacebookResponse : pb::GeneratedMessageLite<PlayerProfilePostedInFacebookResponse> {
  /// <summary>
  /// The caller's list is wrapped, not copied, so changes made to it later are visible here; null
  /// becomes the cached empty collection.
  /// </summary>
  public PlayerProfilePostedInFacebookResponse(scg::IList<Sh.Settings.Reward> _rewards) { rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<Sh.Settings.Reward>() : new sco::ReadOnlyCollection<Sh.Settings.Reward>(_rewards); }
  public PlayerProfilePostedInFacebookResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
    uint tag;
    while (input.ReadTag(out tag)) {
      switch(tag) {
        case 0: throw pb::InvalidProtocolBufferException.InvalidTag();
        default: {
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return; }
          ParseUnknownField(input, extensionRegistry, tag); break; }
        // Tag 10 is the repeated field 1, length-delimited; its entries are parsed using
        // Reward.DefaultInstance as the prototype.
        case 10: {
          rewards_ = input.ReadMessageArray<Sh.Settings.Reward>(tag, Sh.Settings.Reward.DefaultInstance, extensionRegistry);
          break;
        }
      }
    }
    // A stream with no rewards leaves the field unset, so it is replaced by the shared empty
    // collection, and RewardsList returns an empty list instead of null.
    if (rewards_ == null) {
      rewards_ = pb::ReadOnlyCollectionsCache.Get<Sh.Settings.Reward>();
    }
    input.CheckLastTagZero();
  }
  static PlayerProfilePostedInFacebookResponse() {
    // The default has no rewards, so RewardsNullOrEmpty is true on it.
    defaultInstance = new PlayerProfilePostedInFacebookResponse(null);
    object.ReferenceEquals(LocationResponses.Descriptor, null);
  }
  public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new PlayerProfilePostedInFacebookResponse(input, extensionRegistry); }
  private static readonly PlayerProfilePostedInFacebookResponse defaultInstance;
  public static PlayerProfilePostedInFacebookResponse DefaultInstance { get { return defaultInstance; } }
  public override PlayerProfilePostedInFacebookResponse DefaultInstanceForType { get { return DefaultInstance; } }
  /// <summary>
  /// Extension number matching Cmd on BaseResponse.
  /// </summary>
  public const int CmdFieldNumber = 510;
  public static pb::GeneratedExtensionLite<BaseResponse, PlayerProfilePostedInFacebookResponse> Cmd;
  private readonly sco::ReadOnlyCollection<Sh.Settings.Reward> rewards_;
  /// <summary>
  /// Only Count is checked; the null case is already handled by the constructors that substitute an
  /// empty collection.
  /// </summary>
  public bool RewardsNullOrEmpty { get { return rewards_.Count == 0; } }
  public sco::ReadOnlyCollection<Sh.Settings.Reward> RewardsList { get { return rewards_; } }
  public override void WriteTo(pb::ICodedOutputStream output) {
    CalcSerializedSize();
    // An empty list produces no bytes at all, and it parses back into the empty collection.
    if (rewards_ != null && rewards_.Count > 0) {
      output.WriteMessageArray<Sh.Settings.Reward>(1, rewards_);
    }
  }

  public override int SerializedSize { get { return CalcSerializedSize(); } }
  private int CalcSerializedSize() {
    int size = 0;
    if (rewards_ != null) {
      foreach(Sh.Settings.Reward element in rewards_) {
        // Each reward adds its own tag, length prefix and body: three 12-byte rewards give 3 × (1
        // + 1 + 12) = 42 bytes.
        size += pb::CodedOutputStream.ComputeMessageSize(1, element); }
    }
    return size;
  }

  public override int GetHashCode() {
    return 0;
  }

  public override bool Equals(object obj) {
    PlayerProfilePostedInFacebookResponse other = obj as PlayerProfilePostedInFacebookResponse;
    if (other == null) return false;
    // The lists differ when exactly one is null or the counts differ; otherwise the entries are
    // compared pairwise, so order matters.
    if (rewards_ != other.rewards_ && (rewards_ == null || other.rewards_ == null || rewards_.Count != other.rewards_.Count)) {
      return false;
    } else {
      for (int ix = 0; ix < rewards_.Count; ix++) {
        if (!rewards_[ix].Equals(other.rewards_[ix])) return false;
      }
    }
    return true;
  }

  public override void PrintTo(global::System.Text.StringBuilder writer) {
    // The list form of PrintField is used, which prints the repeated entries.
    PrintField("rewards", rewards_, writer);
  }
}
}
