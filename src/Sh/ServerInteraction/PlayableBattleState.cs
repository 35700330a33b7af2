/*
 * Pairs a battle's initial state with an ordered list of ability usages, stored as protocol buffer
 * fields 1 and 2. The public constructor wraps a given list, and the stream constructor parses
 * one. WriteTo and CalcSerializedSize emit field 1 only for a non-null state and field 2 once per
 * list element. Equals compares the state first and then the usages in order.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using System.Collections.ObjectModel;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PlayableBattleState : pb::GeneratedMessageLite<PlayableBattleState> {
    private PlayableBattleState() { 
      abilityUsages_ = pb::ReadOnlyCollectionsCache.Get<AbilityUsage>();
    }
    private readonly BattleInitialState initialState_;
    public PlayableBattleState(
	BattleInitialState _initialState,
	global::System.Collections.Generic.IList<AbilityUsage> _abilityUsages) {
      initialState_ = _initialState;
      // The list is wrapped, not copied, so later edits to the caller's list appear here. A null
      // list becomes the shared empty collection.
      abilityUsages_ = (null == _abilityUsages) ? pb::ReadOnlyCollectionsCache.Get<AbilityUsage>() : new System.Collections.ObjectModel.ReadOnlyCollection<AbilityUsage>(_abilityUsages);
    }
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<AbilityUsage> abilityUsages_;
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (initialState_ != null) {
        output.WriteMessage(1, initialState_);
      }
      if ((null != abilityUsages_) && (abilityUsages_.Count > 0)) {
        output.WriteMessageArray<AbilityUsage>(2, abilityUsages_);
      }
    }
    public PlayableBattleState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Tag 10 is field 1 and tag 18 is field 2, both length-delimited messages. A zero tag
        // throws, and unrecognized tags go to ParseUnknownField.
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // Returning here skips the fallback below, so abilityUsages_ stays null if no tag 18
            // came before the end-group tag.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }

            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            initialState_ = input.ReadMessage<BattleInitialState>(BattleInitialState.DefaultInstance, extensionRegistry)
;
            break;
          }
          case 18: {
            abilityUsages_ = input.ReadMessageArray<AbilityUsage>(tag, AbilityUsage.DefaultInstance, extensionRegistry); 
            break;
          }
        } /// switch
      } /// while
      // Puts back the empty list when no tag 18 was read, so after a normal parse
      // AbilityUsagesList is non-null.
      if((null == abilityUsages_)) {
        abilityUsages_ = pb::ReadOnlyCollectionsCache.Get<AbilityUsage>();
      }
      input.CheckLastTagZero();
    }
    private static readonly PlayableBattleState defaultInstance;
    static PlayableBattleState() {
      // The casts select the two-argument data constructor for the null literals. The result has
      // no initial state and an empty usage list, so it serializes to zero bytes.
      defaultInstance = new PlayableBattleState((BattleInitialState)null, (scg::IList<AbilityUsage>)null);
      object.ReferenceEquals(Battle.Descriptor, null);
    }
    public static PlayableBattleState DefaultInstance {
      get { return defaultInstance; }
    }

    public override PlayableBattleState DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PlayableBattleState(input, extensionRegistry);
    }
    public BattleInitialState InitialState {
      get { return initialState_; }
    }
    
    public bool AbilityUsagesNullOrEmpty {
      get { return (null == abilityUsages_) || (abilityUsages_.Count == 0); }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<AbilityUsage> AbilityUsagesList {
      get { return abilityUsages_; }
    }
    
    public override bool Equals(object obj) {
      PlayableBattleState other = obj as PlayableBattleState;
      if (other == null) return false;
      // A null initial state equals only another null state. Otherwise the state's own Equals
      // decides.
      if (!(((initialState_ == null) && (other.initialState_ == null)) || ((initialState_ != null) && initialState_.Equals(other.initialState_)))) return false;
      // Lists that are the same instance, such as two cached empty collections, skip the element
      // loop. Otherwise count and then order must match.
      if(abilityUsages_ != other.abilityUsages_) {
        if (abilityUsages_.Count != other.abilityUsages_.Count) return false;
        for (int i = 0; i < abilityUsages_.Count; i++) if (!abilityUsages_[i].Equals(other.abilityUsages_[i])) return false;
      }
      return true;
    }
    
    public override int GetHashCode() { return 0; }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("initialState", true, initialState_, writer);
      PrintField("abilityUsages", abilityUsages_, writer);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Example: an initial state of 20 serialized bytes and two usages of 3 bytes each. Field 1
    /// costs 1 tag + 1 length + 20 = 22 and each usage 1 + 1 + 3 = 5, so the total is 32. A null
    /// state adds nothing, matching WriteTo.
    /// </summary>
    private int CalcSerializedSize() {
      int __size__ = 0;
      if (initialState_ != null) {
        __size__ += pb::CodedOutputStream.ComputeMessageSize(1, initialState_);
      }
      if ((null != abilityUsages_)) {
        foreach (AbilityUsage element in abilityUsages_) {
          __size__ += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return __size__;
    }
  }

  #endregion
  
}
