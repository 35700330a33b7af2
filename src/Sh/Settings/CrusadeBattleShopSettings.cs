/*
 * Defines an immutable protocol-buffer-lite message with two read-only lists:
 * mercenary-by-fighter-stat entries in field 1 and spells-by-throne entries in field 2. It also
 * defines a static holder whose Descriptor field the message reads when first initialized. An
 * instance comes either from the list constructor or from the stream constructor, and the library
 * reaches the stream constructor through Create on DefaultInstance. Both constructors leave each
 * list non-null, which the NullOrEmpty properties and Equals rely on. SerializedSize and WriteTo
 * walk the same lists, so the reported size matches what WriteTo emits.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
#region Designer generated code
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]    
  public static class CrusadeBattleShop {
  
    #region Static variables

    internal static readonly object Descriptor;    
    #endregion
    #region Extensions
    /// <summary>
    /// Adds nothing to the registry; no extensions are declared here.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  #endregion
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]  
  public sealed class CrusadeBattleShopSettings : GeneratedMessageLite<CrusadeBattleShopSettings> {
    static readonly CrusadeBattleShopSettings defaultInstance;

    /// <summary>
    /// Field initializers start both lists as the cached empty collection, so no instance holds a
    /// null list before a constructor body runs.
    /// </summary>
    pbc::ReadOnlyCollection<global::Sh.Settings.MercenaryByFighterStat> mercenariesByFighterStats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.MercenaryByFighterStat>();    
    pbc::ReadOnlyCollection<global::Sh.Settings.SpellsByThrone> spellsByThrones_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SpellsByThrone>();
    
    /// <summary>
    /// Each supplied list is wrapped in a ReadOnlyCollection rather than copied, so later changes
    /// the caller makes to that list show through; a null argument becomes the cached empty
    /// collection.
    /// </summary>
    public CrusadeBattleShopSettings(IList<global::Sh.Settings.MercenaryByFighterStat> _mercenariesByFighterStats, IList<global::Sh.Settings.SpellsByThrone> _spellsByThrones) {    
    mercenariesByFighterStats_ = (_mercenariesByFighterStats == null) ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.MercenaryByFighterStat>() : new pbc::ReadOnlyCollection<global::Sh.Settings.MercenaryByFighterStat>(_mercenariesByFighterStats);    spellsByThrones_ = (_spellsByThrones == null) ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SpellsByThrone>() : new pbc::ReadOnlyCollection<global::Sh.Settings.SpellsByThrone>(_spellsByThrones);
      }  
    /// <summary>
    /// Reads fields until the stream reports no more tags. Tag 10 is field 1 with the
    /// length-delimited wire type ((1 &lt;&lt; 3) | 2), and tag 18 is field 2 ((2 &lt;&lt; 3) | 2).
    /// Tag 0 is rejected, an end-group tag ends parsing at once, and any other tag is skipped
    /// through ParseUnknownField.
    /// </summary>
    public CrusadeBattleShopSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {uint tag;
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
            }          case 10: {
              mercenariesByFighterStats_ = input.ReadMessageArray(tag, global::Sh.Settings.MercenaryByFighterStat.DefaultInstance, extensionRegistry);
              break;
            }          case 18: {
              spellsByThrones_ = input.ReadMessageArray(tag, global::Sh.Settings.SpellsByThrone.DefaultInstance, extensionRegistry);
              break;
            }        }
      }

      // Restores the non-null list rule if ReadMessageArray left a field null.
      if (mercenariesByFighterStats_ == null) {
        mercenariesByFighterStats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.MercenaryByFighterStat>();
      }      if (spellsByThrones_ == null) {
        spellsByThrones_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SpellsByThrone>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Builds the shared default with both lists empty; the ReferenceEquals result is discarded,
    /// and the call only reads the holder's Descriptor field.
    /// </summary>
    static CrusadeBattleShopSettings() {
      defaultInstance = new CrusadeBattleShopSettings(null, null);
      object.ReferenceEquals(global::Sh.Settings.CrusadeBattleShop.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CrusadeBattleShopSettings(input, extensionRegistry);
    }

    public static CrusadeBattleShopSettings DefaultInstance {
      get { return defaultInstance; }
    }    
    public override CrusadeBattleShopSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Reads Count with no null test, because both constructors leave the list non-null.
    /// </summary>
    public bool MercenariesByFighterStatsNullOrEmpty {
       get { return mercenariesByFighterStats_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.MercenaryByFighterStat> MercenariesByFighterStatsList {
      get { return mercenariesByFighterStats_; }
    }    
    public bool SpellsByThronesNullOrEmpty {
       get { return spellsByThrones_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.SpellsByThrone> SpellsByThronesList {
      get { return spellsByThrones_; }
    }
    /// <summary>
    /// An empty list is omitted from the output, and CalcSerializedSize adds nothing for it either.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (mercenariesByFighterStats_ != null && mercenariesByFighterStats_.Count > 0) {
        output.WriteMessageArray(1, mercenariesByFighterStats_);
      }      if (spellsByThrones_ != null && spellsByThrones_.Count > 0) {
        output.WriteMessageArray(2, spellsByThrones_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Each element adds its ComputeMessageSize, which covers the tag, the length prefix and the
    /// element's bytes; an element with a 5-byte body adds 1 + 1 + 5 = 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;      if (mercenariesByFighterStats_ != null) {
        foreach (global::Sh.Settings.MercenaryByFighterStat element in mercenariesByFighterStats_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }      if (spellsByThrones_ != null) {
        foreach (global::Sh.Settings.SpellsByThrone element in spellsByThrones_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }    
    /// <summary>
    /// A constant result, so any two instances that Equals accepts also share a hash code.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Lists compare in order: the same reference counts as equal, otherwise counts must match and
    /// each pair must satisfy Equals. For example, [A, B] and [B, A] are unequal.
    /// </summary>
    public override bool Equals(object obj) {
      global::Sh.Settings.CrusadeBattleShopSettings other = obj as global::Sh.Settings.CrusadeBattleShopSettings;
      if (other == null) {
        return false;
      }
      if(mercenariesByFighterStats_ != other.mercenariesByFighterStats_) {
        if(mercenariesByFighterStats_.Count != other.mercenariesByFighterStats_.Count) {
          return false;
        }
        for(int ix=0; ix < mercenariesByFighterStats_.Count; ix++) {
          if(!mercenariesByFighterStats_[ix].Equals(other.mercenariesByFighterStats_[ix])) {
            return false;
          }
        }
      }      if(spellsByThrones_ != other.spellsByThrones_) {
        if(spellsByThrones_.Count != other.spellsByThrones_.Count) {
          return false;
        }
        for(int ix=0; ix < spellsByThrones_.Count; ix++) {
          if(!spellsByThrones_[ix].Equals(other.spellsByThrones_[ix])) {
            return false;
          }
        }
      }      return true;
    }    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("mercenariesByFighterStats", mercenariesByFighterStats_, writer);
      PrintField("spellsByThrones", spellsByThrones_, writer);
    }    
  }
  
  #endregion
  
}
#endregion Designer generated code
