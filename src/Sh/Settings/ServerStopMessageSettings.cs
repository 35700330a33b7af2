/*
 * Defines a message of server stop settings: two integer timings and a list of GmtShiftToCountries
 * entries, each pairing an integer shift with a list of strings. ServerStopMessage supplies a null
 * Descriptor and an empty extension registration. The message types' static constructors read that
 * Descriptor so that ServerStopMessage is initialized while their default instances are built.
 * Both messages are built from values or from an ICodedInputStream, using tags 8, 16 and 26 for
 * the outer message and 8 and 18 for the nested one. Size, writing, equality and printing follow
 * the same numbering.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scom = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  /// <summary>
  /// Holder type whose static members the message constructors read only to force its
  /// initialization.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ServerStopMessage {
    #region Static variables
    /// <summary>
    /// Always null; it is read for its side effect of running the static constructor.
    /// </summary>
    internal static readonly object Descriptor;
    #endregion
    static ServerStopMessage() {
      Descriptor = null;
    }
    #region Extensions
    /// <summary>
    /// Registers nothing, because neither message declares extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  #region Messages

  /// <summary>
  /// Immutable message with two int timings (fields 1 and 2) and a list of shift entries (field 3).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ServerStopMessageSettings : pb::GeneratedMessageLite<ServerStopMessageSettings> {
    private static readonly ServerStopMessageSettings defaultInstance;

    private readonly int timeToShowAlertWindow_;
    private readonly int timeToStopBattles_;
    /// <summary>
    /// Initialized to the cached empty collection so the field is never null.
    /// </summary>
    private readonly scom::ReadOnlyCollection<global::Sh.Settings.ServerStopMessageSettings.Types.GmtShiftToCountries> gmtShifts_ =
      pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ServerStopMessageSettings.Types.GmtShiftToCountries>();

    private ServerStopMessageSettings() {}

    /// <summary>
    /// A null list becomes the cached empty collection; otherwise the caller's list is wrapped as a
    /// live view, not copied.
    /// </summary>
    public ServerStopMessageSettings(int _timeToShowAlertWindow, int _timeToStopBattles, scg::IList<global::Sh.Settings.ServerStopMessageSettings.Types.GmtShiftToCountries> _gmtShifts) {
      timeToShowAlertWindow_ = _timeToShowAlertWindow;
      timeToStopBattles_ = _timeToStopBattles;
      gmtShifts_ = (((object) _gmtShifts == null) ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ServerStopMessageSettings.Types.GmtShiftToCountries>() : new scom::ReadOnlyCollection<global::Sh.Settings.ServerStopMessageSettings.Types.GmtShiftToCountries>(_gmtShifts));
    }

    /// <summary>
    /// Tag 8 is field 1 as a varint, 16 is field 2 as a varint, and 26 is field 3 as
    /// length-delimited. Tag 0 throws, an end-group tag returns early, and any other tag goes to
    /// ParseUnknownField.
    /// </summary>
    public ServerStopMessageSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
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
          }
          case 8: {
            input.ReadInt32(out timeToShowAlertWindow_);
            break;
          }
          case 16: {
            input.ReadInt32(out timeToStopBattles_);
            break;
          }
          case 26: {
            // Assigns the collection that ReadMessageArray returns, with each entry parsed through
            // the GmtShiftToCountries default instance.
            gmtShifts_ = input.ReadMessageArray<global::Sh.Settings.ServerStopMessageSettings.Types.GmtShiftToCountries>(tag, global::Sh.Settings.ServerStopMessageSettings.Types.GmtShiftToCountries.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Ensures the list is non-null after parsing, so Count can be read without a check.
      if (gmtShifts_ == null) {
        gmtShifts_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ServerStopMessageSettings.Types.GmtShiftToCountries>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Default instance has both timings at zero and no shift entries.
    /// </summary>
    static ServerStopMessageSettings() {
      defaultInstance = new ServerStopMessageSettings(0, 0, null);
      object.ReferenceEquals(global::Sh.Settings.ServerStopMessage.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.ServerStopMessageSettings(input, extensionRegistry);
    }

    public static ServerStopMessageSettings DefaultInstance {
      get { return defaultInstance; }
    }

    public override ServerStopMessageSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int TimeToShowAlertWindow {
      get { return timeToShowAlertWindow_; }
    }

    public int TimeToStopBattles {
      get { return timeToStopBattles_; }
    }

    /// <summary>
    /// The list is never null after construction, so this is only a count check.
    /// </summary>
    public bool GmtShiftsNullOrEmpty {
      get { return gmtShifts_.Count == 0; }
    }
    public scom::ReadOnlyCollection<global::Sh.Settings.ServerStopMessageSettings.Types.GmtShiftToCountries> GmtShiftsList {
      get { return gmtShifts_; }
    }
    /// <summary>
    /// Both timings are written even when they are zero. The shift list is written only when it has
    /// entries, matching CalcSerializedSize adding nothing for an empty list.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, timeToShowAlertWindow_);
      output.WriteInt32(2, timeToStopBattles_);
      if (gmtShifts_ != null && GmtShiftsList.Count > 0) {
        output.WriteMessageArray(3, gmtShifts_);
      }
    }

    public override int SerializedSize {
      get { return(CalcSerializedSize()); }
    }
    /// <summary>
    /// Adds the tagged varint size of each timing, plus the tagged, length-prefixed size of every
    /// shift entry.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, timeToShowAlertWindow_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, timeToStopBattles_);
      if (gmtShifts_ != null) {
        foreach (global::Sh.Settings.ServerStopMessageSettings.Types.GmtShiftToCountries element in gmtShifts_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }
    /// <summary>
    /// Constant hash for every instance; Equals decides identity.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      ServerStopMessageSettings other = obj as ServerStopMessageSettings;
      if (other == null) return false;
      if (timeToShowAlertWindow_ != other.timeToShowAlertWindow_) return false;
      if (timeToStopBattles_ != other.timeToStopBattles_) return false;
      // When both hold the same collection object, the element loop is skipped. Otherwise counts
      // must match and the entries must be equal index by index.
      if (gmtShifts_ != other.gmtShifts_) {
        if (gmtShifts_.Count != other.gmtShifts_.Count) return false;
        for (int ix=0; ix < gmtShifts_.Count; ix++) {
          if (!gmtShifts_[ix].Equals(other.gmtShifts_[ix])) return false;
        }
      }

      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("timeToShowAlertWindow", true, timeToShowAlertWindow_, writer);
      PrintField("timeToStopBattles", true, timeToStopBattles_, writer);
      PrintField("gmtShifts", gmtShifts_, writer);
    }
    #region Nested types
    /// <summary>
    /// Container that namespaces the nested shift entry type.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Immutable entry pairing an int shift (field 1) with an ordered list of strings (field 2).
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class GmtShiftToCountries : pb::GeneratedMessageLite<GmtShiftToCountries> {
        private static readonly GmtShiftToCountries defaultInstance;

        private readonly int shift_;
        private readonly scom::ReadOnlyCollection<string> countries_ =
          pb::ReadOnlyCollectionsCache.Get<string>();

        private GmtShiftToCountries() {}

        /// <summary>
        /// A null list becomes the cached empty string collection; a non-null list is wrapped
        /// without copying.
        /// </summary>
        public GmtShiftToCountries(int _shift, scg::IList<string> _countries) {
          shift_ = _shift;
          countries_ = (((object) _countries == null) ? pb::ReadOnlyCollectionsCache.Get<string>() : new scom::ReadOnlyCollection<string>(_countries));
        }

        /// <summary>
        /// Tag 8 reads the shift as a varint. Tag 18 is field 2 as length-delimited, read as a
        /// string array.
        /// </summary>
        public GmtShiftToCountries(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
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
              }
              case 8: {
                input.ReadInt32(out shift_);
                break;
              }
              case 18: {
                countries_ = input.ReadStringArray(tag);
                break;
              }
            }
          }
          // Keeps countries_ non-null, so CalcSerializedSize can iterate CountriesList with no
          // null check.
          if (countries_ == null) {
            countries_ = pb::ReadOnlyCollectionsCache.Get<string>();
          }
          input.CheckLastTagZero();
        }

        static GmtShiftToCountries() {
          defaultInstance = new GmtShiftToCountries(0, null);
          object.ReferenceEquals(global::Sh.Settings.ServerStopMessage.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new global::Sh.Settings.ServerStopMessageSettings.Types.GmtShiftToCountries(input, extensionRegistry);
        }

        public static GmtShiftToCountries DefaultInstance {
          get { return defaultInstance; }
        }

        public override GmtShiftToCountries DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public int Shift {
          get { return shift_; }
        }

        public bool CountriesNullOrEmpty {
          get { return countries_.Count == 0; }
        }
        public scom::ReadOnlyCollection<string> CountriesList {
          get { return countries_; }
        }
        /// <summary>
        /// The shift is always written; the strings are written only when the list is non-empty.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, shift_);
          if (countries_ != null && CountriesList.Count > 0) {
            output.WriteStringArray(2, countries_);
          }
        }

        public override int SerializedSize {
          get { return(CalcSerializedSize()); }
        }
        /// <summary>
        /// Each string costs its length prefix plus its bytes, plus one byte for tag 18. For
        /// example, shift 3 with strings "ab" and "cd" gives 2 for the shift, 3 + 3 for the strings
        /// and 2 tag bytes, for a total of 10.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, shift_);
          {
            int dataSize = 0;
            foreach (string element in CountriesList) {
              dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
            }
            size += dataSize;
            // Adds one tag byte per string, since tag 18 fits in a single varint byte.
            size += countries_.Count;
          }
          return size;
        }
        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// Entries are equal when the shifts match and the string lists hold the same values in the
        /// same order.
        /// </summary>
        public override bool Equals(object obj) {
          GmtShiftToCountries other = obj as GmtShiftToCountries;
          if (other == null) return false;
          if (shift_ != other.shift_) return false;
          if (countries_ != other.countries_) {
            if (countries_.Count != other.countries_.Count) return false;
            for (int ix=0; ix < countries_.Count; ix++) {
              // String inequality compares contents ordinally, not by reference.
              if(countries_[ix] != other.countries_[ix]) return false;
            }
          }

          return true;
        }
        /// <summary>
        /// Prints the shift, then the strings.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("shift", true, shift_, writer);
          PrintField("countries", countries_, writer);
        }
      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
