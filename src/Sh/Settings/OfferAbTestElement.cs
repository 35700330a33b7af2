/*
 * Defines an immutable protobuf message pairing an integer client value with an optional nested
 * `Changes` message that holds three strings. Each type is built either from explicit constructor
 * arguments or by reading tagged fields from an `ICodedInputStream`, and is written back with
 * `WriteTo` using the same field numbers. `SerializedSize` recomputes the byte count on every call
 * rather than caching it. Parsing the outer message delegates field 2 to `Changes` through
 * `ReadMessage`, so both types share one extension registry.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class OfferAbTestElement : pb::GeneratedMessageLite<OfferAbTestElement> {
    /// <summary>
    /// Shared empty instance with `ClientValue` 0 and `Changes` null; it is what `DefaultInstance`
    /// returns and serves as the parse prototype.
    /// </summary>
    private static readonly OfferAbTestElement defaultInstance = new OfferAbTestElement(0, null);

    #region Nested types

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      #region Messages

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Changes : pb::GeneratedMessageLite<Changes> {
        /// <summary>
        /// Empty instance whose three strings are all null.
        /// </summary>
        private static readonly Changes defaultInstance = new Changes(null, null, null);

        // @@protoc_insertion_point(static_constructor)
        static Changes() {
          // Reading `Offer.Descriptor` only forces its static initialization before this type is
          // used; the comparison result is discarded.
          object.ReferenceEquals(global::Sh.Settings.Proto.Offer.Descriptor, null);
        }

        public Changes(string _background, string _smallIcon, string _mainScreenIcon) {
            this.background_ = _background;
            this.smallIcon_ = _smallIcon;
            this.mainScreenIcon_ = _mainScreenIcon;
        }
        /// <summary>
        /// Reads tags until the stream ends or an end-group tag appears. A tag is the field number
        /// shifted left three bits ORed with the wire type, so 10 is field 1 length-delimited, 18
        /// is field 2 and 26 is field 3.
        /// </summary>
        public Changes(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
          {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch(tag) {
              case 0: {
                // A zero tag is never valid on the wire, so parsing stops with an exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means this message was read as a group inside an outer one, so
                // parsing stops here.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                // Unrecognised tags are handed to the base class so that their bytes are consumed
                // and parsing can continue.
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 10: {
                // If a field appears twice, the later value overwrites the earlier one.
                input.ReadString(out background_);
                break;
              }
              case 18: {
                input.ReadString(out smallIcon_);
                break;
              }
              case 26: {
                input.ReadString(out mainScreenIcon_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }

        public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new Changes(input, extensionRegistry);
        }

        public static Changes DefaultInstance {
          get { return defaultInstance; }
        }

        public override Changes DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        private readonly string background_;
        public string Background {
          get { return background_; }
        }

        private readonly string smallIcon_;
        public string SmallIcon {
          get { return smallIcon_; }
        }

        private readonly string mainScreenIcon_;
        public string MainScreenIcon {
          get { return mainScreenIcon_; }
        }

        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          // Field numbers 1 to 3 match the tags 10, 18 and 26 read by the parsing constructor.
          output.WriteString(1, background_);
          output.WriteString(2, smallIcon_);
          output.WriteString(3, mainScreenIcon_);
        }

        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }

        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeStringSize(1, background_);
          size += pb::CodedOutputStream.ComputeStringSize(2, smallIcon_);
          size += pb::CodedOutputStream.ComputeStringSize(3, mainScreenIcon_);
          return size;
        }

        public override int GetHashCode() {
          // Every instance hashes to 0, which stays consistent with `Equals` because equal objects
          // then always share a hash.
          return 0;
        }

        public override bool Equals(object obj) {
          global::Sh.Settings.OfferAbTestElement.Types.Changes other = obj as global::Sh.Settings.OfferAbTestElement.Types.Changes;
          if (other == null) {
            return false;
          }

          // The string `!=` operator compares contents and treats two nulls as equal.
          if (this.background_ != other.background_) return false;
          if (this.smallIcon_ != other.smallIcon_) return false;
          if (this.mainScreenIcon_ != other.mainScreenIcon_) return false;


          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("background", true, background_, writer);
          PrintField("smallIcon", true, smallIcon_, writer);
          PrintField("mainScreenIcon", true, mainScreenIcon_, writer);
        }
      }

      #endregion

    }
    #endregion

    // @@protoc_insertion_point(static_constructor)
    static OfferAbTestElement() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Offer.Descriptor, null);
    }

    private OfferAbTestElement() {
    }

    public OfferAbTestElement(int _clientValue, Sh.Settings.OfferAbTestElement.Types.Changes _changes) {
        this.clientValue_ = _clientValue;
        this.changes_ = _changes;
    }
    /// <summary>
    /// Same loop as in `Changes`; tag 8 is field 1 as a varint and tag 18 is field 2 as a
    /// length-delimited nested message.
    /// </summary>
    public OfferAbTestElement(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      {
      uint tag;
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
            input.ReadInt32(out clientValue_);
            break;
          }
          case 18: {
            // The nested bytes are parsed with the `Changes` default as prototype; a repeated
            // field 2 replaces the earlier value.
            changes_ = input.ReadMessage<global::Sh.Settings.OfferAbTestElement.Types.Changes>(global::Sh.Settings.OfferAbTestElement.Types.Changes.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new OfferAbTestElement(input, extensionRegistry);
    }

    public static OfferAbTestElement DefaultInstance {
      get { return defaultInstance; }
    }

    public override OfferAbTestElement DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Extension registration

    #endregion
    #region Accessors

    private readonly int clientValue_;
    public int ClientValue {
      get { return clientValue_; }
    }

    private readonly global::Sh.Settings.OfferAbTestElement.Types.Changes changes_;
    public global::Sh.Settings.OfferAbTestElement.Types.Changes Changes {
      get { return changes_; }
    }

    #endregion

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, clientValue_);
      // `Changes` is optional, so it is written only when present; a reader then leaves it null.
      if (changes_ != null) {
        output.WriteMessage(2, changes_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = 0;
      // For example, `clientValue` 1 costs one tag byte plus one value byte, which is 2. A
      // negative int32 is encoded as a 10-byte varint, so it costs 11.
      size += pb::CodedOutputStream.ComputeInt32Size(1, clientValue_);
      if (changes_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, changes_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      global::Sh.Settings.OfferAbTestElement other = obj as global::Sh.Settings.OfferAbTestElement;
      if (other == null) {
        return false;
      }

      if (this.clientValue_ != other.clientValue_) return false;
      // Two null `Changes` values count as equal. A non-null one delegates to `Changes.Equals`,
      // which returns false when the other side is null.
      if ((changes_ == null && other.changes_ != null) || (changes_ != null && !changes_.Equals(other.changes_))) return false;


      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("clientValue", true, clientValue_, writer);
      PrintField("changes", true, changes_, writer);
    }
  }

  #endregion

}
