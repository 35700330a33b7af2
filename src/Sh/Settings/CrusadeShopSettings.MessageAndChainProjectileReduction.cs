/*
 * Two protocol-buffer lite messages for settings. ChainProjectileDamageReduction holds a list of
 * floats as field 1, and CrusadeShopSettings holds mercenary-by-fighter-stat entries as field 1
 * and spells-by-throne entries as field 2. Each is parsed through a stream constructor or Create,
 * built from lists, written with WriteTo, and compared element by element. A shared empty
 * read-only collection replaces any absent list. Each type's static constructor reads a descriptor
 * property to force another type's static initialization first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Google.ProtocolBuffers;
using System.Text;
using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ChainProjectileDamageReduction : pb::GeneratedMessageLite<ChainProjectileDamageReduction> {
    /// <summary>
    /// Tag 13 carries field 1 as single 32-bit floats and tag 10 carries it packed; both are read
    /// as one float array. A zero tag throws, an end-group tag stops reading, and any other tag
    /// goes to ParseUnknownField.
    /// </summary>
    public ChainProjectileDamageReduction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        switch (tag) {
          case 10:
          case 13: {
            values_ = input.ReadFloatArray(tag);
            continue;
          }
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        ParseUnknownField(input, extensionRegistry, tag);
      }
      // Reached when the stream ends normally. An absent field becomes the shared empty
      // collection, which ValuesNullOrEmpty counts without a null check.
      if (values_ == null) { values_ = pb::ReadOnlyCollectionsCache.Get<float>(); }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// The given list is wrapped, not copied, so later edits to it appear in ValuesList. A null
    /// argument gives an empty list.
    /// </summary>
    public ChainProjectileDamageReduction(IList<float> _values) {
      values_ = _values == null
          ? pb::ReadOnlyCollectionsCache.Get<float>()
          : new ReadOnlyCollection<float>(_values);
    }

    /// <summary>
    /// Shared default instance with an empty values list.
    /// </summary>
    private static readonly ChainProjectileDamageReduction defaultInstance = new ChainProjectileDamageReduction((IList<float>)null);

    static ChainProjectileDamageReduction() {
      // Reading Abilities.Descriptor forces that type's static initialization. The comparison
      // result is thrown away.
      object.ReferenceEquals(Abilities.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ChainProjectileDamageReduction(input, extensionRegistry);
    }

    public static ChainProjectileDamageReduction DefaultInstance {
      get { return defaultInstance; }
    }

    public override ChainProjectileDamageReduction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool ValuesNullOrEmpty {
      get { return values_.Count == 0; }
    }
    private readonly ReadOnlyCollection<float> values_;
    public ReadOnlyCollection<float> ValuesList {
      get { return values_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The size is computed and discarded. An empty list writes nothing.
      CalcSerializedSize();
      if (values_ != null && values_.Count > 0) {
        output.WriteFloatArray(1, values_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Each float takes four bytes plus one tag byte, the unpacked layout. Three values give 3 * 4
    /// + 3 = 15 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        dataSize = 4 * values_.Count;
        size += dataSize;
        size += 1 * values_.Count;
      }
      return size;
    }
    
    public override int GetHashCode() {
      // Returns 0 for every instance, which keeps equal messages on equal hashes.
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ChainProjectileDamageReduction other = obj as ChainProjectileDamageReduction;
      if (other == null) {
        return false;
      }
      // Floats are compared with !=, so a NaN value never equals itself and makes two otherwise
      // identical messages unequal.
      if (!object.ReferenceEquals(values_, other.values_)) {
        if (values_.Count != other.values_.Count) return false;
        for (int i = 0; i < values_.Count; i++) {
          if (values_[i] != other.values_[i]) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(StringBuilder writer){
      PrintField("values", values_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CrusadeShopSettings : pb::GeneratedMessageLite<CrusadeShopSettings> {
    /// <summary>
    /// Both fields are lists of messages, so each arrives only under a length-delimited tag: 10 for
    /// field 1 and 18 for field 2. Each read passes that type's default instance and the extension
    /// registry.
    /// </summary>
    public CrusadeShopSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        switch (tag) {
          case 10: {
            mercenariesByFighterStats_ = input.ReadMessageArray<MercenaryByFighterStat>(tag, MercenaryByFighterStat.DefaultInstance, extensionRegistry);
            continue;
          }
          case 18: {
            spellsByThrones_ = input.ReadMessageArray<SpellsByThrone>(tag, SpellsByThrone.DefaultInstance, extensionRegistry);
            continue;
          }
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        ParseUnknownField(input, extensionRegistry, tag);
      }
      // When the stream ends normally, absent lists become shared empty collections, so both
      // NullOrEmpty properties can count them directly.
      if (mercenariesByFighterStats_ == null) { mercenariesByFighterStats_ = pb::ReadOnlyCollectionsCache.Get<MercenaryByFighterStat>(); }
      if (spellsByThrones_ == null) { spellsByThrones_ = pb::ReadOnlyCollectionsCache.Get<SpellsByThrone>(); }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Both lists are wrapped without copying. A null argument gives the shared empty collection
    /// for that field.
    /// </summary>
    public CrusadeShopSettings(IList<MercenaryByFighterStat> _mercenariesByFighterStats, IList<SpellsByThrone> _spellsByThrones) {
      mercenariesByFighterStats_ = _mercenariesByFighterStats == null
          ? pb::ReadOnlyCollectionsCache.Get<MercenaryByFighterStat>()
          : new ReadOnlyCollection<MercenaryByFighterStat>(_mercenariesByFighterStats);
      spellsByThrones_ = _spellsByThrones == null
          ? pb::ReadOnlyCollectionsCache.Get<SpellsByThrone>()
          : new ReadOnlyCollection<SpellsByThrone>(_spellsByThrones);
    }

    /// <summary>
    /// Shared default instance with both lists empty.
    /// </summary>
    private static readonly CrusadeShopSettings defaultInstance = new CrusadeShopSettings((IList<MercenaryByFighterStat>)null, (IList<SpellsByThrone>)null);

    static CrusadeShopSettings() {
      // Reading Proto.CrusadeShop.Descriptor forces that type's static initialization before this
      // one is used.
      object.ReferenceEquals(Proto.CrusadeShop.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CrusadeShopSettings(input, extensionRegistry);
    }

    public static CrusadeShopSettings DefaultInstance {
      get { return defaultInstance; }
    }

    public override CrusadeShopSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool MercenariesByFighterStatsNullOrEmpty {
      get { return mercenariesByFighterStats_.Count == 0; }
    }
    private readonly ReadOnlyCollection<MercenaryByFighterStat> mercenariesByFighterStats_;
    public ReadOnlyCollection<MercenaryByFighterStat> MercenariesByFighterStatsList {
      get { return mercenariesByFighterStats_; }
    }
    
    public bool SpellsByThronesNullOrEmpty {
      get { return spellsByThrones_.Count == 0; }
    }
    private readonly ReadOnlyCollection<SpellsByThrone> spellsByThrones_;
    public ReadOnlyCollection<SpellsByThrone> SpellsByThronesList {
      get { return spellsByThrones_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The computed size is discarded. Each list is written only when it is non-empty, field 1
      // before field 2.
      CalcSerializedSize();
      if (mercenariesByFighterStats_ != null && mercenariesByFighterStats_.Count > 0) {
        output.WriteMessageArray<MercenaryByFighterStat>(1, mercenariesByFighterStats_);
      }
      if (spellsByThrones_ != null && spellsByThrones_.Count > 0) {
        output.WriteMessageArray<SpellsByThrone>(2, spellsByThrones_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Sums ComputeMessageSize over every entry of both lists, which counts each entry's tag,
    /// length prefix and body. Empty lists add nothing, so the default instance measures 0 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (mercenariesByFighterStats_ != null) {
        foreach (MercenaryByFighterStat element in mercenariesByFighterStats_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (spellsByThrones_ != null) {
        foreach (SpellsByThrone element in spellsByThrones_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      CrusadeShopSettings other = obj as CrusadeShopSettings;
      if (other == null) {
        return false;
      }
      // Lists shared by reference, such as the cached empty collection, count as equal without a
      // walk. Otherwise the counts are compared, then each entry's Equals in order.
      if (!object.ReferenceEquals(mercenariesByFighterStats_, other.mercenariesByFighterStats_)) {
        if (mercenariesByFighterStats_.Count != other.mercenariesByFighterStats_.Count) return false;
        for (int i = 0; i < mercenariesByFighterStats_.Count; i++) {
          if (!mercenariesByFighterStats_[i].Equals(other.mercenariesByFighterStats_[i])) return false;
        }
      }
      if (!object.ReferenceEquals(spellsByThrones_, other.spellsByThrones_)) {
        if (spellsByThrones_.Count != other.spellsByThrones_.Count) return false;
        for (int i = 0; i < spellsByThrones_.Count; i++) {
          if (!spellsByThrones_[i].Equals(other.spellsByThrones_[i])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(StringBuilder writer){
      // Prints both field names and their contents to the writer, field 1 first.
      PrintField("mercenariesByFighterStats", mercenariesByFighterStats_, writer);
      PrintField("spellsByThrones", spellsByThrones_, writer);
    }
  }
  
  #endregion
  
}
