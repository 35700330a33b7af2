/*
 * Holds an immutable message with a list of specific mob ids (field 1) and an optional
 * SeasonEventMobRule (field 2). It can be built from values or parsed from a protocol buffer
 * stream. The parser and the public constructor both keep the id list non-null by using a shared
 * empty collection. Presence of the rule is tracked only by whether its reference is null. Writing
 * skips an empty list and an absent rule. Equality compares the ids in order and then the rule.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SeasonEventPointMobs : pb::GeneratedMessageLite<SeasonEventPointMobs> {
    /// <summary>
    /// The shared default goes through the public constructor with two nulls, so it holds the
    /// cached empty list and no rule.
    /// </summary>
    private static readonly SeasonEventPointMobs defaultInstance = new SeasonEventPointMobs(null, null);
    
    #region Constructors and field initializers
    private readonly pbc::ReadOnlyCollection<int> specificMobIds_;
    private readonly global::Sh.Settings.SeasonEventMobRule randomMobs_;
    
    public SeasonEventPointMobs(scg::IList<int> _specificMobIds = null, global::Sh.Settings.SeasonEventMobRule _randomMobs = null) {
      // A null list becomes the cached empty collection. Otherwise the given list is wrapped, not
      // copied.
      specificMobIds_ = _specificMobIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new pbc::ReadOnlyCollection<int>(_specificMobIds);
      randomMobs_ = _randomMobs;
    }
    

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SeasonEventPointMobs(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Tag 8 is field 1 as a single varint and 10 is field 1 as a length-delimited block; both
        // feed the id list. Tag 18 is field 2, the embedded rule message.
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
          case 8:
          case 10: {
            specificMobIds_ = input.ReadInt32Array(tag);
            break;
          }
          case 18: {
            randomMobs_ = input.ReadMessage(global::Sh.Settings.SeasonEventMobRule.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // If the stream carried no field-1 tag, the list is still null here; the empty collection
      // keeps Count and the equality loop from failing.
      if(specificMobIds_ == null)
        specificMobIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Touching the SeasonEvents proto descriptor runs that class's static setup first; the result
    /// of the comparison is not used.
    /// </summary>
    static SeasonEventPointMobs() { 
      object.ReferenceEquals(global::Sh.Settings.Proto.SeasonEvents.Descriptor, null);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SeasonEventPointMobs(input, extensionRegistry);
    }
    public static SeasonEventPointMobs DefaultInstance {
      get { return defaultInstance; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override SeasonEventPointMobs DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    #endregion
    #region Accessors
    public bool SpecificMobIdsNullOrEmpty{
      get { return SpecificMobIdsList.Count == 0; }
    }
    public pbc::ReadOnlyCollection<int> SpecificMobIdsList{ get { return specificMobIds_; } }
    /// <summary>
    /// The rule has no separate flag; a null reference is what marks it absent, both here and in
    /// WriteTo and the size calculation.
    /// </summary>
    public bool HasRandomMobs {
      get { return randomMobs_ != null; }
    }
    public global::Sh.Settings.SeasonEventMobRule RandomMobs {
      get { return randomMobs_; }
    }
    #endregion
    #region Message methods
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = this.CalcSerializedSize();
      if (specificMobIds_ != null && specificMobIds_.Count > 0) {
        output.WriteInt32Array(1, specificMobIds_);
      }
      if (randomMobs_ != null) {
        output.WriteMessage(2, randomMobs_);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Each id adds its varint length plus one key byte. Example: ids {5, 200} and no rule give 1 +
    /// 2 data bytes plus 2 key bytes, a total of 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      int dataSize = 0;
      dataSize = 0;
      foreach (int element in SpecificMobIdsList) {
        dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
      }
      size += dataSize;
      size += 1 * specificMobIds_.Count;
      if (randomMobs_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, randomMobs_);
      }
      return size;
    }
    #endregion
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      return 0;
    }
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object obj) {
      SeasonEventPointMobs other = obj as SeasonEventPointMobs;
      if (other == null) return false;
      // Lists that are the same instance skip the loop. Otherwise the counts and each position
      // must match.
      if (specificMobIds_ != other.specificMobIds_) {
        if (specificMobIds_.Count != other.specificMobIds_.Count) return false;
        for (int ix = 0; ix < specificMobIds_.Count; ix++) {
          if (!specificMobIds_[ix].Equals(other.specificMobIds_[ix])) return false;
        }
      }
      if (randomMobs_ == null) {if (other.randomMobs_ != null) return false;}
      else if (!randomMobs_.Equals(other.randomMobs_)) return false;
      return true;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("specificMobIds", specificMobIds_, writer);
      PrintField("randomMobs", randomMobs_ != null, randomMobs_, writer);
    }
  }
}
