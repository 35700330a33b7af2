/*
 * Immutable protobuf result message that holds a success flag as field 1 (bool) and a repeated
 * list of GemstoneEntry messages as field 2. The list is held as a ReadOnlyCollection, either
 * wrapping the caller's list or taken from pb::ReadOnlyCollectionsCache when none is given, so it
 * cannot be changed through this object. The stream constructor fills both fields. WriteTo always
 * writes the flag but skips an empty list, and CalcSerializedSize counts the same bytes. Equals
 * compares the flag and then the entries one by one, in order.
 */
using System;
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;

namespace Sh.ServerInteraction {
[global::System.Diagnostics.DebuggerNonUserCode]
public sealed class GemstoneModificationResultResponse : pb::GeneratedMessageLite<GemstoneModificationResultResponse> {
  private GemstoneModificationResultResponse() {
    isSuccess_ = false;
    gemstones_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.GemstoneEntry>();
  }
  public GemstoneModificationResultResponse(bool _isSuccess, scg::IList<global::Sh.Settings.GemstoneEntry> _gemstones) {
    isSuccess_ = _isSuccess;
    // ReadOnlyCollection wraps _gemstones without copying it, so later changes to the caller's
    // list show through this message; a null argument becomes the shared empty collection.
    gemstones_ = _gemstones == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.GemstoneEntry>() : new sco::ReadOnlyCollection<global::Sh.Settings.GemstoneEntry>(_gemstones);
  }
  public GemstoneModificationResultResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
    uint tag;
    while (input.ReadTag(out tag)) {
      switch(tag) {
        case 0: throw pb::InvalidProtocolBufferException.InvalidTag();
        default: {
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return; }
          ParseUnknownField(input, extensionRegistry, tag); break; }
        case 8: {
          // Tag 8 is field 1, the bool, sent as a varint.
          input.ReadBool(out isSuccess_);
          break;
        }
        // Tag 18 is field 2 with length-delimited wire type (2 << 3 | 2); each entry is parsed
        // using GemstoneEntry.DefaultInstance as its prototype.
        case 18: {
          gemstones_ = input.ReadMessageArray<global::Sh.Settings.GemstoneEntry>(tag, Sh.Settings.GemstoneEntry.DefaultInstance, extensionRegistry);
          break;
        }
      }
    }
    // When the input held no field-2 tags, the shared empty collection is put in place of null, so
    // GemstonesList and GemstonesNullOrEmpty see an empty list.
    if (gemstones_ == null) {
      gemstones_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.GemstoneEntry>();
    }
    input.CheckLastTagZero();
  }
  static GemstoneModificationResultResponse() {
    defaultInstance = new GemstoneModificationResultResponse(
        false, null);
    object.ReferenceEquals(LocationResponses.Descriptor, null);
  }
  public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
    return new GemstoneModificationResultResponse(input, extensionRegistry);
  }
  private static readonly GemstoneModificationResultResponse defaultInstance;
  public static GemstoneModificationResultResponse DefaultInstance {
    get { return defaultInstance; }
  }
  public override GemstoneModificationResultResponse DefaultInstanceForType {
    get { return DefaultInstance; }
  }
  public const int CmdFieldNumber = 515;
  public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.GemstoneModificationResultResponse> Cmd;
  private readonly bool isSuccess_;
  private readonly sco::ReadOnlyCollection<global::Sh.Settings.GemstoneEntry> gemstones_;
  public bool IsSuccess {
    get { return isSuccess_; }
  }
  public bool GemstonesNullOrEmpty {
    get { return gemstones_.Count == 0; }
  }
  public sco::ReadOnlyCollection<global::Sh.Settings.GemstoneEntry> GemstonesList {
    get { return gemstones_; }
  }
  public override void WriteTo(pb::ICodedOutputStream output) {
    CalcSerializedSize();
    output.WriteBool(1, isSuccess_);
    // An empty list writes nothing, so a reader sees no field 2 and ends up with the empty
    // collection again.
    if (gemstones_ != null && gemstones_.Count > 0) {
      output.WriteMessageArray<global::Sh.Settings.GemstoneEntry>(2, gemstones_);
    }
  }

  public override int SerializedSize { get { return CalcSerializedSize(); } }
  private int CalcSerializedSize() {
    int size = 0;
    // The flag costs 2 bytes, a tag plus one byte, even when it is false.
    size += pb::CodedOutputStream.ComputeBoolSize(1, isSuccess_);
    if (gemstones_ != null) {
      foreach (global::Sh.Settings.GemstoneEntry element in gemstones_) {
        // Each entry is counted as its own tag, length prefix and body: two 5-byte entries add 2 ×
        // (1 + 1 + 5) = 14, which gives 16 bytes in total with the flag.
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
    }
    return size;
  }

  public override int GetHashCode() {
    return 0;
  }

  public override bool Equals(object obj) {
    GemstoneModificationResultResponse other = obj as GemstoneModificationResultResponse;
    if (other == null) return false;
    if (isSuccess_ != other.isSuccess_) return false;
    // Two lists match when they are the same instance, or both are non-null with equal counts and
    // pairwise equal entries; the same entries in a different order compare unequal.
    if (gemstones_ != other.gemstones_
        && (gemstones_ == null || other.gemstones_ == null || gemstones_.Count != other.gemstones_.Count)) {
      return false;
    } else {
      for (int ix = 0; ix < gemstones_.Count; ix++) {
        if (!gemstones_[ix].Equals(other.gemstones_[ix])) return false;
      }
    }
    return true;
  }

  public override void PrintTo(global::System.Text.StringBuilder writer) {
    PrintField("isSuccess", true, isSuccess_, writer);
    PrintField("gemstones", gemstones_, writer);
  }
}
}
