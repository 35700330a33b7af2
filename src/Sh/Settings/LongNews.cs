/*
 * Defines an immutable message holding four integer fields (id, start, finish, lifetime), a title
 * string and an ordered list of Sh.Settings.News items, with binary protocol-buffer parsing and
 * writing. Values enter through the field constructor or the stream constructor and are then only
 * readable through properties. WriteTo and SerializedSize share CalcSerializedSize, so the size
 * they report matches what WriteTo emits. Once any constructor finishes, news_ is never null.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LongNews : pb::GeneratedMessageLite<LongNews> {
    /// <summary>
    /// Zero for every integer and a null title; the null list becomes the shared empty read-only
    /// collection through the constructor below.
    /// </summary>
    private static readonly LongNews defaultInstance = new LongNews(0, 0, 0, 0, null, null);
    static LongNews() {
      // Reading this field makes the runtime run the static constructor of
      // Sh.Settings.Proto.LongNews first; the comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.LongNews.Descriptor, null);
    }
    
    private LongNews() {
      news_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.News>();
    }
    
    /// <summary>
    /// The caller's list is wrapped in a ReadOnlyCollection, so NewsList cannot be used to modify
    /// it; a null list becomes the cached empty collection.
    /// </summary>
    public LongNews(int _id, int _start, int _finish, int _lifetime, string _title, scg::IList<global::Sh.Settings.News> _news) {
      id_ = _id;
      start_ = _start;
      finish_ = _finish;
      lifetime_ = _lifetime;
      title_ = _title;
      news_ = _news == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.News>() : new sco::ReadOnlyCollection<global::Sh.Settings.News>(_news);
    }
    
    public LongNews(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Each tag is (field number << 3) | wire type, so 8 is field 1 as a varint and 42 = (5 <<
        // 3) | 2 is field 5 as a length-delimited string; tag 0 is never valid and is rejected.
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unrecognized tags are skipped, so input carrying extra fields still parses.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadInt32(out start_);
            break;
          }
          case 24: {
            input.ReadInt32(out finish_);
            break;
          }
          case 32: {
            input.ReadInt32(out lifetime_);
            break;
          }
          case 42: {
            input.ReadString(out title_);
            break;
          }
          case 50: {
            news_ = input.ReadMessageArray(tag, global::Sh.Settings.News.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // When field 6 never appears in the input, the empty collection is substituted so later
      // Count reads need no null check.
      if (news_ == null) {
        news_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.News>();
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new LongNews(input, extensionRegistry);
    }
    
    public static LongNews DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override LongNews DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    // required int32 id = 1;
    #region int Id property
    private readonly int id_;
    public int Id {
      get { return id_; }
    }
    #endregion
    
    // required int32 start = 2;
    #region int Start property
    private readonly int start_;
    public int Start {
      get { return start_; }
    }
    #endregion
    
    // required int32 finish = 3;
    #region int Finish property
    private readonly int finish_;
    public int Finish {
      get { return finish_; }
    }
    #endregion
    
    // required int32 lifetime = 4;
    #region int Lifetime property
    private readonly int lifetime_;
    public int Lifetime {
      get { return lifetime_; }
    }
    #endregion
    
    // required string title = 5;
    #region string Title property
    private readonly string title_;
    public string Title {
      get { return title_; }
    }
    #endregion
    
    // repeated .Sh.Settings.News news = 6;
    #region news List property
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.News> news_;
    /// <summary>
    /// Checks only Count, because every constructor leaves news_ non-null.
    /// </summary>
    public bool NewsNullOrEmpty {
      get {
        return news_.Count == 0;
      }
    }
    
    public sco::ReadOnlyCollection<global::Sh.Settings.News> NewsList {
      get { return news_; }
    }
    #endregion
    
    /// <summary>
    /// Fields are written in number order; the five scalar fields are written even when zero or
    /// default, while field 6 is written only when the list has at least one item.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteInt32(2, start_);
      output.WriteInt32(3, finish_);
      output.WriteInt32(4, lifetime_);
      output.WriteString(5, title_);
      if (news_ != null && news_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.News>(6, news_);
      }
      }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each term includes the tag bytes; for example id_ = 5 adds 1 tag byte plus 1 varint byte,
    /// giving 2, and an empty list adds nothing, matching WriteTo.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, start_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, finish_);
      size += pb::CodedOutputStream.ComputeInt32Size(4, lifetime_);
      size += pb::CodedOutputStream.ComputeStringSize(5, title_);
      if (news_ != null)
      foreach (global::Sh.Settings.News element in news_) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, element);
      }
      return size;
      }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// The title is compared by string value, so two null titles match; the lists are compared item
    /// by item in order unless both fields hold the same collection.
    /// </summary>
    public override bool Equals(object obj) {
      LongNews other = obj as LongNews;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (start_ != other.start_) return false;
      if (finish_ != other.finish_) return false;
      if (lifetime_ != other.lifetime_) return false;
      if (title_ != other.title_) return false;
      if (news_ != other.news_) {
        if (news_.Count != other.news_.Count) return false;
        for (int ix = 0; ix < news_.Count; ix++) {
          if (!news_[ix].Equals(other.news_[ix])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("start", true, start_, writer);
      PrintField("finish", true, finish_, writer);
      PrintField("lifetime", true, lifetime_, writer);
      PrintField("title", true, title_, writer);
      PrintField("news", news_, writer);
    }
  }
  
}

#endregion Designer generated code
