/*
 * Holds refund warning settings as immutable protocol buffer lite messages. A RefundSettings
 * message carries a list of RefundWarningLevel entries plus one separate level in field 3, and
 * each level carries a refund count, a caption, top and bottom texts and a list of text lines.
 * Instances are built either from values or by parsing a coded input stream, where each known tag
 * fills one readonly field and other tags go to ParseUnknownField. Serialization writes the same
 * field numbers back, sizes are recomputed from the fields on each call, and equality compares
 * fields element by element. The static Proto.RefundSettings class only holds a null Descriptor
 * that both message types read during type initialization.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings.Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class RefundSettings {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    static RefundSettings() {
      // Descriptor stays null; the message types read it only so that this class is initialized
      // before them.
      Descriptor = null;
    }
  }
}
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RefundSettings : pb::GeneratedMessageLite<RefundSettings> {
    private RefundSettings() {
      // Leaves largePayedPlayerLevel_ null and sets levels_ to the shared empty collection, so the
      // Count-based members still work.
      levels_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RefundSettings.Types.RefundWarningLevel>();
    }
    public RefundSettings(global::Sh.Settings.RefundSettings.Types.RefundWarningLevel _largePayedPlayerLevel, scg::IList<global::Sh.Settings.RefundSettings.Types.RefundWarningLevel> _levels) {
      // A null list becomes the shared empty collection; otherwise the caller's list is wrapped in
      // a ReadOnlyCollection, which is a view over it, so later changes to that list show through
      // this message.
      levels_ = _levels == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RefundSettings.Types.RefundWarningLevel>() : new sco::ReadOnlyCollection<global::Sh.Settings.RefundSettings.Types.RefundWarningLevel>(_levels);
      largePayedPlayerLevel_ = _largePayedPlayerLevel;
    }
    public RefundSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Reads tags until the stream ends; each tag packs the field number and wire type, e.g. 10
      // is field 1 length-delimited (1 << 3 | 2) and 26 is field 3 length-delimited (3 << 3 | 2).
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // Tag 0 carries field number 0, which no field can have, so parsing stops with an
            // exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message, and the constructor returns straight away.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any tag not handled below, including one for field 2, is passed to ParseUnknownField
            // rather than stored in a field.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // Assigns the returned collection to levels_, replacing whatever an earlier tag 10 had
            // set.
            levels_ = input.ReadMessageArray<global::Sh.Settings.RefundSettings.Types.RefundWarningLevel>(tag, global::Sh.Settings.RefundSettings.Types.RefundWarningLevel.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            // A repeated tag 26 overwrites the earlier level, so the last one read wins.
            largePayedPlayerLevel_ = input.ReadMessage<global::Sh.Settings.RefundSettings.Types.RefundWarningLevel>(global::Sh.Settings.RefundSettings.Types.RefundWarningLevel.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // With no tag 10 in the input, levels_ is still null here, so it gets the shared empty
      // collection that LevelsNullOrEmpty and Equals read without null checks.
      if (levels_ == null) {
        levels_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RefundSettings.Types.RefundWarningLevel>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Has an empty level list and a null LargePayedPlayerLevel.
    /// </summary>
    private static readonly RefundSettings defaultInstance =  new RefundSettings(null, null);
    
    static RefundSettings() {
      // Reading the static field forces Proto.RefundSettings to initialize before this type; the
      // comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.RefundSettings.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RefundSettings(input, extensionRegistry);
    }
    
    public static RefundSettings DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override RefundSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool LevelsNullOrEmpty {
      // Reads Count directly, relying on the value constructor and the end of the parsing loop
      // having set levels_ to a collection.
      get { return levels_.Count == 0; }
    }
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.RefundSettings.Types.RefundWarningLevel> levels_;
    public sco::ReadOnlyCollection<global::Sh.Settings.RefundSettings.Types.RefundWarningLevel> LevelsList {
      get { return levels_; }
    }
    
    private readonly global::Sh.Settings.RefundSettings.Types.RefundWarningLevel largePayedPlayerLevel_;
    public global::Sh.Settings.RefundSettings.Types.RefundWarningLevel LargePayedPlayerLevel {
      get { return largePayedPlayerLevel_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty level list writes nothing, so a message with no levels and no separate level
      // encodes to zero bytes.
      if (levels_ != null && levels_.Count > 0) {
        output.WriteMessageArray(1, levels_);
      }
      if (largePayedPlayerLevel_ != null) {
        output.WriteMessage(3, largePayedPlayerLevel_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Sums the tagged, length-prefixed size of each level under field 1 and of the separate level
    /// under field 3; a null field adds nothing, so DefaultInstance has size 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (levels_ != null) {
        foreach (global::Sh.Settings.RefundSettings.Types.RefundWarningLevel element in levels_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (largePayedPlayerLevel_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, largePayedPlayerLevel_);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      Sh.Settings.RefundSettings other = obj as Sh.Settings.RefundSettings;
      if (other == null) return false;
      // The same collection instance counts as equal; otherwise the lists must match in length
      // and, in order, element by element.
      if (levels_ != other.levels_) {
        if (levels_.Count != other.levels_.Count) return false;
        for (int i = 0; i < levels_.Count; i++) {
          if (!levels_[i].Equals(other.levels_[i])) return false;
        }
      }
      // Both null counts as equal and one null as unequal; otherwise RefundWarningLevel.Equals
      // decides.
      if (largePayedPlayerLevel_ == null && other.largePayedPlayerLevel_ != null || largePayedPlayerLevel_ != null && !largePayedPlayerLevel_.Equals(other.largePayedPlayerLevel_)) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("levels", levels_, writer);
      PrintField("largePayedPlayerLevel", true, largePayedPlayerLevel_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// One warning entry: a refund count plus a caption, top text, text lines and bottom text,
      /// all fixed after construction.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class RefundWarningLevel : pb::GeneratedMessageLite<RefundWarningLevel> {
        private RefundWarningLevel() {
          lines_ = pb::ReadOnlyCollectionsCache.Get<string>();
        }
        public RefundWarningLevel(int _refundCount, string _caption, string _topText, scg::IList<string> _lines, string _bottomText) {
          refundCount_ = _refundCount;
          caption_ = _caption;
          topText_ = _topText;
          // A null list becomes the shared empty collection, so this constructor never leaves
          // lines_ null.
          lines_ = _lines == null ? pb::ReadOnlyCollectionsCache.Get<string>() : new sco::ReadOnlyCollection<string>(_lines);
          bottomText_ = _bottomText;
        }
        public RefundWarningLevel(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          // Each tag is the field number shifted left by three plus the wire type: 8 is field 1 as
          // a varint, 18, 26 and 42 are fields 2, 3 and 5 length-delimited, and 34 is field 4.
          while (input.ReadTag(out tag)) {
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
              case 8: {
                input.ReadInt32(out refundCount_);
                break;
              }
              case 18: {
                input.ReadString(out caption_);
                break;
              }
              case 26: {
                input.ReadString(out topText_);
                break;
              }
              case 34: {
                // Assigns the returned string collection to lines_, replacing any earlier one.
                lines_ = input.ReadStringArray(tag);
                break;
              }
              case 42: {
                input.ReadString(out bottomText_);
                break;
              }
            }
          }
          // Without tag 34 in the input, lines_ is still null here, so the empty collection is
          // filled in.
          if (lines_ == null) {
            lines_ = pb::ReadOnlyCollectionsCache.Get<string>();
          }
          input.CheckLastTagZero();
        }
        
        /// <summary>
        /// Has count 0, null texts and no lines.
        /// </summary>
        private static readonly RefundWarningLevel defaultInstance =  new RefundWarningLevel(0, null, null, null, null);
        
        static RefundWarningLevel() {
          object.ReferenceEquals(global::Sh.Settings.Proto.RefundSettings.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new RefundWarningLevel(input, extensionRegistry);
        }
        
        public static RefundWarningLevel DefaultInstance {
          get {
            return defaultInstance;
          }
        }
        
        public override RefundWarningLevel DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        private readonly int refundCount_;
        public int RefundCount {
          get { return refundCount_; }
        }
        
        private readonly string caption_;
        public string Caption {
          get { return caption_; }
        }
        
        private readonly string topText_;
        public string TopText {
          get { return topText_; }
        }
        
        public bool LinesNullOrEmpty {
          get { return lines_.Count == 0; }
        }
        private readonly sco::ReadOnlyCollection<string> lines_;
        public sco::ReadOnlyCollection<string> LinesList {
          get { return lines_; }
        }
        
        private readonly string bottomText_;
        public string BottomText {
          get { return bottomText_; }
        }
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // Fields 1, 2, 3 and 5 are written on each call whatever their values; only an empty
          // line list is skipped.
          output.WriteInt32(1, refundCount_);
          output.WriteString(2, caption_);
          output.WriteString(3, topText_);
          if (lines_ != null && lines_.Count > 0) {
            output.WriteStringArray(4, lines_);
          }
          output.WriteString(5, bottomText_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, refundCount_);
          size += pb::CodedOutputStream.ComputeStringSize(2, caption_);
          size += pb::CodedOutputStream.ComputeStringSize(3, topText_);
          {
            int dataSize = 0;
            foreach (string element in LinesList) {
              dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
            }
            size += dataSize;
            // Each line carries its own tag 34, which as a varint below 128 takes one byte; e.g.
            // lines "ab" and "c" add 3 + 2 bytes of length-prefixed data plus 2 tag bytes, 7 in
            // total.
            size += 1 * LinesList.Count;
          }
          size += pb::CodedOutputStream.ComputeStringSize(5, bottomText_);
          return size;
        }
        public override int GetHashCode() {
          return 0;
        }
        public override bool Equals(object obj) {
          Sh.Settings.RefundSettings.Types.RefundWarningLevel other = obj as Sh.Settings.RefundSettings.Types.RefundWarningLevel;
          if (other == null) return false;
          if (refundCount_ != other.refundCount_) return false;
          // String != compares values, so two distinct but equal strings pass, and null matches
          // only null.
          if (caption_ != other.caption_) return false;
          if (topText_ != other.topText_) return false;
          if (lines_ != other.lines_) {
            if (lines_.Count != other.lines_.Count) return false;
            for (int i = 0; i < lines_.Count; i++) {
              // Lines are compared by value and in order, so the same lines in another order make
              // the levels unequal.
              if (lines_[i] != other.lines_[i]) return false;
            }
          }
          if (bottomText_ != other.bottomText_) return false;
          return true;
        }
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("refundCount", true, refundCount_, writer);
          PrintField("caption", true, caption_, writer);
          PrintField("topText", true, topText_, writer);
          PrintField("lines", lines_, writer);
          PrintField("bottomText", true, bottomText_, writer);
        }
      }
      
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
