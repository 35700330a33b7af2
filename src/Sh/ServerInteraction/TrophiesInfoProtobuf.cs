/*
 * An immutable protocol-buffer-lite message holding two repeated nested-message lists: trophy
 * entries as field 1 and pedestal entries as field 2. It is built either from caller lists or by
 * parsing a coded input stream tag by tag. Serialization, size calculation, equality and printing
 * all walk those same two lists in field order. Two static classes follow, each with a null
 * descriptor and extension registration that adds nothing.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TrophiesInfo : GeneratedMessageLite<TrophiesInfo> {
    /// <summary>
    /// Built from nulls, so both lists are the cached empty collections rather than null.
    /// </summary>
    private static readonly TrophiesInfo defaultInstance = new TrophiesInfo((IList<TrophyEntry>)null, (IList<PedestalEntry>)null);

    private readonly ReadOnlyCollection<TrophyEntry> trophies_;
    private readonly ReadOnlyCollection<PedestalEntry> pedestals_;

    /// <summary>
    /// Constructs a new TrophiesInfo instance
    /// </summary>
    public TrophiesInfo(IList<TrophyEntry> _trophies, IList<PedestalEntry> _pedestals) {
      // A null list becomes the shared cached empty collection; a non-null list is wrapped, so
      // later changes to the caller's list show through this message.
      trophies_ = _trophies == null ? ReadOnlyCollectionsCache.Get<TrophyEntry>() : new ReadOnlyCollection<TrophyEntry>(_trophies);
      pedestals_ = _pedestals == null ? ReadOnlyCollectionsCache.Get<PedestalEntry>() : new ReadOnlyCollection<PedestalEntry>(_pedestals);
    }

    /// <summary>
    /// Parses the given stream into a new instance of TrophiesInfo
    /// </summary>
    /// <param name="input">The stream to parse</param>
    /// <param name="extensionRegistry">Registry describing the extensions that may
    ///     be expected in the stream</param>
    public TrophiesInfo(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
      uint tag;
      // Tags encode field number and wire type as (field << 3) | type, so 10 is field 1 and 18 is
      // field 2, both length-delimited (type 2).
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
              throw InvalidProtocolBufferException.InvalidTag();
            }
          default: {
              // An end-group tag means this message was embedded as a group, so parsing stops
              // here, before the empty-list defaults below are applied.
              if (WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              // Any other field number is skipped through the base class rather than rejected.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
          case 10:
            trophies_ = input.ReadMessageArray<TrophyEntry>(tag, TrophyEntry.DefaultInstance, extensionRegistry);
            break;
          case 18:
            pedestals_ = input.ReadMessageArray<PedestalEntry>(tag, PedestalEntry.DefaultInstance, extensionRegistry);
            break;
        }
      }

      // A field absent from the stream leaves its list null, so an empty cached collection is
      // substituted to keep the Count-based properties usable.
      if (trophies_ == null) {
        trophies_ = ReadOnlyCollectionsCache.Get<TrophyEntry>();
      }
      if (pedestals_ == null) {
        pedestals_ = ReadOnlyCollectionsCache.Get<PedestalEntry>();
      }

      input.CheckLastTagZero();

    }

    public override IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
      return new TrophiesInfo(input, extensionRegistry);
    }

    static TrophiesInfo() {
      // Reading Trophy's static field forces that class's static initialization to run before this
      // type is used.
      object.ReferenceEquals(Trophy.Descriptor, null);
    }

    public static TrophiesInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TrophiesInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public bool TrophiesNullOrEmpty {
      get { return trophies_.Count == 0; }
    }

    public ReadOnlyCollection<TrophyEntry> TrophiesList {
      get { return trophies_; }
    }

    public bool PedestalsNullOrEmpty {
      get { return pedestals_.Count == 0; }
    }

    public ReadOnlyCollection<PedestalEntry> PedestalsList {
      get { return pedestals_; }
    }

    public override void WriteTo(ICodedOutputStream output) {
      CalcSerializedSize();
      // Empty lists write nothing, so a round trip of an empty message parses back to empty lists
      // through the defaults in the parsing constructor.
      if (trophies_ != null && trophies_.Count > 0) {
        output.WriteMessageArray<TrophyEntry>(1, trophies_);
      }
      if (pedestals_ != null && pedestals_.Count > 0) {
        output.WriteMessageArray<PedestalEntry>(2, pedestals_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each element adds its tag, length prefix and body; one trophy entry with a 5-byte body adds
    /// 1 + 1 + 5 = 7 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (trophies_ != null) {
        foreach (TrophyEntry element in trophies_) {
          size += CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (pedestals_ != null) {
        foreach (PedestalEntry element in pedestals_) {
          size += CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      // Every instance hashes to the same value, which stays consistent with the element-wise
      // Equals below.
      return 0;
    }

    public override bool Equals(object obj) {
      TrophiesInfo other = obj as TrophiesInfo;
      if (other == null)
        return false;
      // Reference-equal lists, such as two shared empty collections, skip comparison; otherwise
      // counts and then elements are compared in order, so reordered lists are unequal.
      if (!object.ReferenceEquals(trophies_, other.trophies_)) {
        if (trophies_.Count != other.trophies_.Count) return false;
        for (int ix = 0; ix < trophies_.Count; ix++) {
          if (!trophies_[ix].Equals(other.trophies_[ix])) return false;
        }
      }
      if (!object.ReferenceEquals(pedestals_, other.pedestals_)) {
        if (pedestals_.Count != other.pedestals_.Count) return false;
        for (int ix = 0; ix < pedestals_.Count; ix++) {
          if (!pedestals_[ix].Equals(other.pedestals_[ix])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(StringBuilder writer) {
      // Each list is printed under its field name, trophies first.
      PrintField<TrophyEntry>("trophies", trophies_, writer);
      PrintField<PedestalEntry>("pedestals", pedestals_, writer);
    }
  }
  #endregion

  #region Services

  namespace Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class TutorialAssistant {
    #region Descriptor
    /// <summary>
    /// No descriptor is held, and RegisterAllExtensions adds no extensions to the registry.
    /// </summary>
    internal static readonly object Descriptor = null;

    public static void RegisterAllExtensions(ExtensionRegistry registry) {
    }
    #endregion
  }
  }
  #endregion

  namespace Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Unit {
    #region Descriptor
    /// <summary>
    /// Like TutorialAssistant, this holds a null descriptor and registers no extensions.
    /// </summary>
    internal static readonly object Descriptor = null;

    public static void RegisterAllExtensions(ExtensionRegistry registry) {
    }
    #endregion
  }
  }
}
