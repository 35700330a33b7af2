/*
 * Immutable ads entry message with an int id, an optional nested WatchPeriod and an optional
 * main-reward watch count tracked by a has flag. Values come either from the public constructor or
 * from parsing a coded input stream. WriteTo and CalcSerializedSize walk the same three fields
 * with the same conditions, so the computed size matches the bytes written.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AdsEntry : pb::GeneratedMessageLite<AdsEntry> {
    #region Constructors
    /// <summary>
    /// Shared empty instance: id 0, no watch period, and no count, because a null int? leaves the
    /// has flag unset.
    /// </summary>
    private static readonly AdsEntry defaultInstance = new AdsEntry(0,null,0);
    private readonly int id_;
    private readonly global::Sh.ServerInteraction.WatchPeriod watchPeriod_;
    private readonly bool hasMainRewardWatchCount;
    private readonly int mainRewardWatchCount_;
    private AdsEntry() {
    }
    /// <summary>
    /// A null count leaves the has flag false and the value 0. So new AdsEntry(5, null, 0) sets the
    /// flag, differs from new AdsEntry(5, null, null) under Equals, and writes one more field.
    /// </summary>
    public AdsEntry(int _id, global::Sh.ServerInteraction.WatchPeriod _watchPeriod, int? _mainRewardWatchCount) {
      id_ = _id;
      watchPeriod_ = _watchPeriod;
      if (_mainRewardWatchCount != null) {
        mainRewardWatchCount_ = _mainRewardWatchCount.Value;
        hasMainRewardWatchCount = true;
      }
    }
    public AdsEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 never encodes a field, so it is rejected.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag stops parsing here and returns to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 with the varint wire type (1 << 3 | 0).
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          // Tag 18 is field 2 as a length-delimited message (2 << 3 | 2), parsed against
          // WatchPeriod's default instance.
          case 18: {
            watchPeriod_ = input.ReadMessage(global::Sh.ServerInteraction.WatchPeriod.DefaultInstance, extensionRegistry);
            break;
          }
          case 24: {
            // Tag 24 is field 3 as a varint, and the has flag takes the result that ReadInt32
            // returns.
            hasMainRewardWatchCount = input.ReadInt32(out mainRewardWatchCount_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading Ads.Descriptor makes the Ads static constructor run before this type is used.
    /// </summary>
    static AdsEntry() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Ads.Descriptor, null);
    }
    #endregion
    
    #region Instance methods
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AdsEntry(input, extensionRegistry);
    }

    public static AdsEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AdsEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }
    public global::Sh.ServerInteraction.WatchPeriod WatchPeriod {
      get { return watchPeriod_; }
    }
    public bool HasMainRewardWatchCount {
      get { return hasMainRewardWatchCount; }
    }
    public int MainRewardWatchCount {
      get { return mainRewardWatchCount_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Field 1 is written even when id is 0. Fields 2 and 3 are written only when set.
      output.WriteInt32(1, id_);
      if (watchPeriod_ != null) {
        output.WriteMessage(2, watchPeriod_);
      }
      if (hasMainRewardWatchCount) {
        output.WriteInt32(3, mainRewardWatchCount_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Must mirror WriteTo's conditions. For example, id 5 alone gives 2 bytes: one tag byte plus
    /// one varint byte.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      if (watchPeriod_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, watchPeriod_);
      }
      if (hasMainRewardWatchCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, mainRewardWatchCount_);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      AdsEntry other = obj as AdsEntry;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      
      // Two null periods count as equal. A non-null period is compared with WatchPeriod.Equals,
      // which returns false for a null argument.
      if (watchPeriod_ == null && other.watchPeriod_ != null || watchPeriod_ != null && !watchPeriod_.Equals(other.watchPeriod_)) return false;
      
      // Presence must match on both sides, and the counts are compared only when both are present.
      if (hasMainRewardWatchCount != other.hasMainRewardWatchCount ||
          hasMainRewardWatchCount && !mainRewardWatchCount_.Equals(other.mainRewardWatchCount_)) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer)  {
      PrintField("id", true, id_, writer);
      PrintField("watchPeriod", true, watchPeriod_, writer);
      PrintField("mainRewardWatchCount", hasMainRewardWatchCount, mainRewardWatchCount_, writer);
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
