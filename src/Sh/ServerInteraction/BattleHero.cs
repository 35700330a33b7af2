/*
 * Read-only protocol-buffer lite message that pairs a hero view with a list of battle modifiers
 * and has no setters. Instances come from the public constructor, which wraps a given list, or
 * from the stream constructor, which reads field 1 (modifiers) and field 2 (view) until input ends
 * or an end-group tag appears. WriteTo and CalcSerializedSize walk the same two field numbers, so
 * these must stay in step with the parse tags. Equality compares modifiers element by element and
 * the view by value.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BattleHero : pb::GeneratedMessageLite<BattleHero> {
    private BattleHero() {
      modifiers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleModifier>();
    }
    
    /// <summary>
    /// Built with a null view and a null list, so the shared default holds the cached empty
    /// modifier collection and no view.
    /// </summary>
    private static readonly BattleHero defaultInstance = new BattleHero((global::Sh.ServerInteraction.HeroView) null, (scg::IList<global::Sh.Settings.BattleModifier>) null);

    static BattleHero() { 
      // Reading Battle.Descriptor runs Battle's static initialization before this type is used;
      // the comparison result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }

    public BattleHero(global::Sh.ServerInteraction.HeroView _view, scg::IList<global::Sh.Settings.BattleModifier> _modifiers) {
      // A null list becomes the cached empty collection, so modifiers_ is never null after
      // construction and ModifiersNullOrEmpty can read Count directly.
      modifiers_ = _modifiers == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleModifier>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.BattleModifier>(_modifiers);
      view_ = _view;
    }
    
    public BattleHero(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0x0: {
            throw pb::InvalidProtocolBufferException.InvalidTag(); 
          }
          default: {
            // An end-group tag means this message was nested as a group, so parsing stops here and
            // leaves the rest of the stream to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag); 
            break;
          }
          case 0xa: {
            // Tag 0xa is field 1 with wire type 2: (1 << 3) | 2 = 10.
            modifiers_ = input.ReadMessageArray<global::Sh.Settings.BattleModifier>(tag, global::Sh.Settings.BattleModifier.DefaultInstance, extensionRegistry);
            break;
          }
          case 0x12: {
            // Tag 0x12 is field 2 with wire type 2: (2 << 3) | 2 = 18. Each occurrence overwrites
            // view_, so the last one read is kept.
            view_ = input.ReadMessage<global::Sh.ServerInteraction.HeroView>(global::Sh.ServerInteraction.HeroView.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Covers input with no field 1, keeping the non-null guarantee that the getters rely on.
      if (modifiers_ == null) modifiers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleModifier>();
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BattleHero(input, extensionRegistry);
    }
    
    public override BattleHero DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public static BattleHero DefaultInstance {
      get { return defaultInstance; }
    }
    
    private global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.BattleModifier> modifiers_;
    private global::Sh.ServerInteraction.HeroView view_;
    
    public bool ModifiersNullOrEmpty {
      get {
        return (modifiers_.Count <= 0);
      }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.BattleModifier> ModifiersList {
      get { return modifiers_; }
    }
    
    public global::Sh.ServerInteraction.HeroView View {
      get { return view_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (modifiers_ != null) {
        if (modifiers_.Count > 0) {
          output.WriteMessageArray(1, modifiers_);
        }
      }
      if (view_ != null) {
        output.WriteMessage(2, view_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (modifiers_ != null) {
        foreach (global::Sh.Settings.BattleModifier element in modifiers_) {
          // Each element adds its own tag and length prefix, because a repeated message field is
          // written once per element.
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (view_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, view_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      BattleHero other = obj as BattleHero;
      if (other == null) return false;
      // Identical references skip the loop, for example two instances that share the cached empty
      // collection.
      if (modifiers_ != other.modifiers_) {
        if (modifiers_.Count != other.modifiers_.Count) return false;
        for (int ix = 0; ix < modifiers_.Count; ix++) {
          if (!modifiers_[ix].Equals(other.modifiers_[ix])) return false;
        }
      }
      if (view_ == null) {
        if (other.view_ != null) return false;
      } else if (!view_.Equals(other.view_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("modifiers", modifiers_, writer);
      PrintField("view", true, view_, writer);
    }
  }

  #endregion
  
}

#endregion Designer generated code
