/*
 * Holds two immutable lists of enemy generation entries, crusade points and mob wave points, as a
 * lite protocol buffer message. Instances come either from caller lists, which are wrapped in
 * read-only collections, or from parsing a coded stream field by field, and both paths leave the
 * two fields non-null. SerializedSize and WriteTo both go through CalcSerializedSize. WriteTo
 * emits fields 3 and 5, the same fields the parser accepts as tags 26 and 42.
 */
using pb = global::Google.ProtocolBuffers;
using scom = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EnemyGenerationSettings : pb::GeneratedMessageLite<EnemyGenerationSettings> {
    /// <summary>
    /// Passing null for both lists makes the default instance take its collections from
    /// ReadOnlyCollectionsCache instead of wrapping a list.
    /// </summary>
    private static readonly EnemyGenerationSettings defaultInstance = new EnemyGenerationSettings((scg::IList<CrusadePoint>) null, (scg::IList<MobWavesPoint>) null);

    static EnemyGenerationSettings() {
      // Reading the descriptor forces Sh.Settings.Proto.FestivalTravelZone to be initialized
      // before this type is first used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.FestivalTravelZone.Descriptor, null);
    }

    public static EnemyGenerationSettings DefaultInstance {
      get { return defaultInstance; }
    }
    public override EnemyGenerationSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly scom::ReadOnlyCollection<CrusadePoint> crusadePoints_;
    private readonly scom::ReadOnlyCollection<MobWavesPoint> mobWavesPoints_;
    /// <summary>
    /// ReadOnlyCollection wraps the caller's list without copying it, so later changes to that list
    /// show through this message.
    /// </summary>
    public EnemyGenerationSettings(scg::IList<CrusadePoint> _crusadePoints, scg::IList<MobWavesPoint> _mobWavesPoints) {
      crusadePoints_ = _crusadePoints == null ? pb::ReadOnlyCollectionsCache.Get<CrusadePoint>() : new scom::ReadOnlyCollection<CrusadePoint>(_crusadePoints);
      mobWavesPoints_ = _mobWavesPoints == null ? pb::ReadOnlyCollectionsCache.Get<MobWavesPoint>() : new scom::ReadOnlyCollection<MobWavesPoint>(_mobWavesPoints);
    }
    
    public EnemyGenerationSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag is field number << 3 | wire type: 26 is field 3 and 42 is field 5, both
      // length-delimited (type 2).
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is embedded as a group; any other
            // unrecognized tag is skipped through ParseUnknownField.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 26: {
            crusadePoints_ = input.ReadMessageArray<CrusadePoint>(tag, CrusadePoint.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            mobWavesPoints_ = input.ReadMessageArray<MobWavesPoint>(tag, MobWavesPoint.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Fields missing from the stream are still null here, and filling them lets the NullOrEmpty
      // properties and Equals read Count without null checks.
      if (crusadePoints_ == null) {
        crusadePoints_ = pb::ReadOnlyCollectionsCache.Get<CrusadePoint>();
      }
      if (mobWavesPoints_ == null) {
        mobWavesPoints_ = pb::ReadOnlyCollectionsCache.Get<MobWavesPoint>();
      }
      input.CheckLastTagZero();
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new EnemyGenerationSettings(input, extensionRegistry);
    }
    
    /// <summary>
    /// Checking Count is enough because both constructors leave the field non-null.
    /// </summary>
    public bool CrusadePointsNullOrEmpty {
      get { return crusadePoints_.Count == 0; }
    }
    public scom::ReadOnlyCollection<CrusadePoint> CrusadePointsList {
      get { return crusadePoints_; }
    }
    
    public bool MobWavesPointsNullOrEmpty {
      get { return mobWavesPoints_.Count == 0; }
    }
    public scom::ReadOnlyCollection<MobWavesPoint> MobWavesPointsList {
      get { return mobWavesPoints_; }
    }
    
    /// <summary>
    /// Empty lists are skipped, so a message with no points writes nothing, and the field numbers 3
    /// and 5 must stay in step with the parser's tags.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      if (crusadePoints_ != null && crusadePoints_.Count > 0) {
        output.WriteMessageArray(3, crusadePoints_);
      }
      if (mobWavesPoints_ != null && mobWavesPoints_.Count > 0) {
        output.WriteMessageArray(5, mobWavesPoints_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Each element adds its tag, length prefix and body as ComputeMessageSize reports them; with
    /// no elements the total is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (crusadePoints_ != null) {
        foreach (CrusadePoint element in crusadePoints_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (mobWavesPoints_ != null) {
        foreach (MobWavesPoint element in mobWavesPoints_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      EnemyGenerationSettings other = obj as EnemyGenerationSettings;
      if (other == null) return false;
      // Identical references, such as two instances sharing a cached collection, match without a
      // scan; otherwise the counts are compared first, then the elements in order.
      if (crusadePoints_ != other.crusadePoints_) {
        if (crusadePoints_.Count != other.crusadePoints_.Count) return false;
        for (int ix = 0; ix < crusadePoints_.Count; ix++) if (!crusadePoints_[ix].Equals(other.crusadePoints_[ix])) return false;
      }
      if (mobWavesPoints_ != other.mobWavesPoints_) {
        if (mobWavesPoints_.Count != other.mobWavesPoints_.Count) return false;
        for (int ix = 0; ix < mobWavesPoints_.Count; ix++) if (!mobWavesPoints_[ix].Equals(other.mobWavesPoints_[ix])) return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("crusadePoints", crusadePoints_, writer);
      PrintField("mobWavesPoints", mobWavesPoints_, writer);
    }
  }
  
  #endregion
  
}
