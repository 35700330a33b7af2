/*
 * Defines captcha configuration as immutable protocol buffer messages. CaptchaSettings carries an
 * attempt count (field 1), a repeated list of Questions (field 4), a cooldown (field 5) and a time
 * limit (field 7); each Questions pairs an integer id with the string LID. Captcha is a static
 * holder whose Descriptor field is read by both message static constructors. Both messages are
 * filled either from constructor arguments or by the tag-dispatch loop in their stream
 * constructors. WriteTo writes them in ascending field order, and CalcSerializedSize gives their
 * sizes, so it must stay in step with WriteTo.
 */
#pragma warning disable 1591, 0612, 0618, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Captcha {
    #region Extension registration
    /// <summary>
    /// The body is empty, so the registry passed in is left unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// A read-only static set to null; the CaptchaSettings and Questions static constructors read
    /// it so that this class initializes first.
    /// </summary>
    internal static readonly object Descriptor = null;
    #endregion
  }
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CaptchaSettings : pb::GeneratedMessageLite<CaptchaSettings> {
    /// <summary>
    /// Default instance: all three ints are 0, and the null list takes the fallback to the cache
    /// collection.
    /// </summary>
    private static readonly CaptchaSettings defaultInstance = new CaptchaSettings(0, 0, 0, null);

    private int attempts_;
    public int Attempts {
      get { return attempts_; }
    }

    /// <summary>
    /// The initializer keeps the list non-null even under the private parameterless constructor;
    /// QuestionsNullOrEmpty and Equals read Count with no null check.
    /// </summary>
    private sco::ReadOnlyCollection<global::Sh.Settings.Questions> questions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Questions>();
    public bool QuestionsNullOrEmpty {
      get { return questions_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Questions> QuestionsList {
      get { return questions_; }
    }

    private int solveCaptchaCooldown_;
    public int SolveCaptchaCooldown {
      get { return solveCaptchaCooldown_; }
    }

    private int solveCaptchaTimeLimit_;
    public int SolveCaptchaTimeLimit {
      get { return solveCaptchaTimeLimit_; }
    }

    #region Lite runtime methods
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CaptchaSettings(input, extensionRegistry);
    }

    /// <summary>
    /// Fields are written in the order 1, 4, 5, 7. The three ints are written even when 0; the
    /// questions list is written only when non-empty.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, attempts_);
      if (questions_ != null && questions_.Count > 0) {
        output.WriteMessageArray(4, questions_);
      }
      output.WriteInt32(5, solveCaptchaCooldown_);
      output.WriteInt32(7, solveCaptchaTimeLimit_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// With attempts 3, cooldown 60, time limit 30 and no questions, each int costs 1 tag byte + 1
    /// value byte = 2, for a total of 6. A cooldown of 300 needs 2 varint bytes, which makes its
    /// field 3 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, attempts_);
      if (questions_ != null) {
        foreach (global::Sh.Settings.Questions element in questions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      size += pb::CodedOutputStream.ComputeInt32Size(5, solveCaptchaCooldown_);
      size += pb::CodedOutputStream.ComputeInt32Size(7, solveCaptchaTimeLimit_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      CaptchaSettings other = obj as CaptchaSettings;
      if (other == null) return false;
      if (attempts_ != other.attempts_) return false;
      // Reference-equal lists skip the loop. Otherwise lengths and each pair in order must match,
      // using Questions.Equals on id and LID.
      if (questions_ != other.questions_) {
        if (questions_.Count != other.questions_.Count) return false;
        for (int i = 0; i < questions_.Count; i++) {
          if (!questions_[i].Equals(other.questions_[i])) return false;
        }
      }
      if (solveCaptchaCooldown_ != other.solveCaptchaCooldown_) return false;
      if (solveCaptchaTimeLimit_ != other.solveCaptchaTimeLimit_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("attempts", true, attempts_, writer);
      PrintField("questions", questions_, writer);
      PrintField("solveCaptchaCooldown", true, solveCaptchaCooldown_, writer);
      PrintField("solveCaptchaTimeLimit", true, solveCaptchaTimeLimit_, writer);
    }
    #endregion

    public static CaptchaSettings DefaultInstance {
      get { return defaultInstance; }
    }

    public override CaptchaSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private CaptchaSettings() { }
    /// <summary>
    /// The parameter order (attempts, cooldown, time limit, questions) differs from the field order
    /// 1, 4, 5, 7, so positional callers must follow this signature. The list is wrapped as a view
    /// over the caller's list, not copied.
    /// </summary>
    public CaptchaSettings(
        int _attempts,
        int _solveCaptchaCooldown,
        int _solveCaptchaTimeLimit,
        scg::IList<global::Sh.Settings.Questions> _questions) {
      attempts_ = _attempts;
      if (_questions != null) {
        questions_ = new sco::ReadOnlyCollection<global::Sh.Settings.Questions>(_questions);
      } else {
        questions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Questions>();
      }
      solveCaptchaCooldown_ = _solveCaptchaCooldown;
      solveCaptchaTimeLimit_ = _solveCaptchaTimeLimit;
    }

    /// <summary>
    /// Tags: 8 is field 1 varint, 34 is field 4 length-delimited (4&lt;&lt;3|2), 40 is field 5
    /// varint (5&lt;&lt;3) and 56 is field 7 varint (7&lt;&lt;3). Any other tag, such as one for
    /// field 2 or 6, goes to ParseUnknownField.
    /// </summary>
    public CaptchaSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          input.ReadInt32(out attempts_);
          break;
        }
        case 34: {
          // The whole list is replaced by what ReadMessageArray returns, with
          // Questions.DefaultInstance as the prototype for each element.
          questions_ = input.ReadMessageArray(tag, global::Sh.Settings.Questions.DefaultInstance, extensionRegistry);
          break;
        }
        case 40: {
          input.ReadInt32(out solveCaptchaCooldown_);
          break;
        }
        case 56: {
          input.ReadInt32(out solveCaptchaTimeLimit_);
          break;
        }
      }
      }
      input.CheckLastTagZero();

      // If ReadMessageArray returned null, the cache collection is restored so that Count reads
      // stay valid.
      if (questions_ == null) {
        questions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Questions>();
      }
    }

    /// <summary>
    /// Reads Captcha.Descriptor only to trigger Captcha's static initialization; the result is
    /// discarded.
    /// </summary>
    static CaptchaSettings() {
      object.ReferenceEquals(global::Sh.Settings.Captcha.Descriptor, null);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Questions : pb::GeneratedMessageLite<Questions> {
    /// <summary>
    /// Default has id 0 and a null LID; unlike the list fields, lID_ has no non-null fallback.
    /// </summary>
    private static readonly Questions defaultInstance = new Questions(0, null);

    private int id_;
    public int Id {
      get { return id_; }
    }

    private string lID_;
    public string LID {
      get { return lID_; }
    }

    #region Lite runtime methods
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Questions(input, extensionRegistry);
    }

    /// <summary>
    /// Both fields are written unconditionally, in field order.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteString(2, lID_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// For id 12 and LID "abc": the id takes 2 bytes, and ComputeStringSize gives 1 tag + 1 length
    /// + 3 UTF-8 bytes = 5, for a total of 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeStringSize(2, lID_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      Questions other = obj as Questions;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      // Strings compare by content here, since the C# string != operator is overloaded for ordinal
      // value comparison; two null LIDs count as equal.
      if (lID_ != other.lID_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("LID", true, lID_, writer);
    }
    #endregion

    public static Questions DefaultInstance {
      get { return defaultInstance; }
    }

    public override Questions DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private Questions() { }
    public Questions(
        int _id,
        string _lID) {
      id_ = _id;
      lID_ = _lID;
    }

    /// <summary>
    /// Tag 18 reads the field 2 string, and a repeated tag overwrites the earlier value. If the
    /// stream has no field 2, lID_ stays null.
    /// </summary>
    public Questions(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          input.ReadInt32(out id_);
          break;
        }
        case 18: {
          input.ReadString(out lID_);
          break;
        }
      }
      }
      input.CheckLastTagZero();

    }

    /// <summary>
    /// Reads Captcha.Descriptor only to run that class's static initialization first.
    /// </summary>
    static Questions() {
      object.ReferenceEquals(global::Sh.Settings.Captcha.Descriptor, null);
    }
  }
  #endregion

}

#endregion Designer generated code
