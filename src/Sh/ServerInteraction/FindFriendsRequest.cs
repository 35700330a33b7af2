/*
 * Builds a request message listing social accounts, which can be built from values or parsed from
 * a protocol buffer lite coded stream and written back to one. FindFriendsRequest holds an
 * immutable list of FriendsBySocial entries, and each entry pairs an AccountType with a list of
 * account strings. On the wire the outer list is field 1, and inside each entry the type is field
 * 1 and the strings are field 2. Both types turn a missing list into an empty read-only
 * collection, so the list getters and Count never meet null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using System.Collections.ObjectModel;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  #region FindFriendsRequest (F_=245)
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FindFriendsRequest : GeneratedMessageLite<FindFriendsRequest> {
    /// <summary>
    /// Shared empty instance returned by DefaultInstance. Passing null gives an empty friends list
    /// rather than a null field.
    /// </summary>
    private static readonly FindFriendsRequest defaultInstance = new FindFriendsRequest(null);
    /// <summary>
    /// Reading LocationRequests.Descriptor makes that type's static initialization run before this
    /// message is used. The comparison result is thrown away.
    /// </summary>
    static FindFriendsRequest() {
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// One entry of the request: an account type plus the account strings for it. It cannot be
      /// changed once built.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class FriendsBySocial : GeneratedMessageLite<FriendsBySocial> {
        /// <summary>
        /// Default entry, used as the parsing prototype for each element of the outer list: its
        /// type is WINDOWS and the null argument gives it an empty accounts list.
        /// </summary>
        private static readonly FriendsBySocial defaultInstance = new FriendsBySocial(AccountType.WINDOWS, null);
        static FriendsBySocial() {
          object.ReferenceEquals(LocationRequests.Descriptor, null);
        }
        private FriendsBySocial() {
          accounts_ = ReadOnlyCollectionsCache.Get<string>();
        }
        
        /// <summary>
        /// This initializer runs for every constructor, so a parsed entry with no tag 8 keeps
        /// WINDOWS as its type.
        /// </summary>
        private readonly AccountType accountType_ = AccountType.WINDOWS;
        private readonly ReadOnlyCollection<string> accounts_;
        public FriendsBySocial(AccountType _accountType, IList<string> _accounts) {
          accountType_ = _accountType;
          // ReadOnlyCollection wraps the caller's list without copying it. Later changes made
          // through that list show through this view.
          accounts_ = _accounts == null ? ReadOnlyCollectionsCache.Get<string>() : new ReadOnlyCollection<string>(_accounts);
        }

        /// <summary>
        /// Reads tags until the stream ends or an end-group tag closes this entry. Tag 8 is field 1
        /// as a varint (1 &lt;&lt; 3 | 0), and tag 18 is field 2 length-delimited (2 &lt;&lt; 3 |
        /// 2). Any other nonzero tag is handed to ParseUnknownField, and tag 0 is rejected as
        /// invalid.
        /// </summary>
        public FriendsBySocial(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadEnum(ref accountType_);
                break;
              }
              case 18: {
                // Each occurrence of tag 18 replaces accounts_ with the collection that
                // ReadStringArray returns for that tag.
                accounts_ = input.ReadStringArray(tag);
                break;
              }
            }
	      }
        // If tag 18 never appeared, the field is still null here. Putting in the empty collection
        // stops AccountsNullOrEmpty, Equals and the size count from dereferencing null.
        if (accounts_ == null) {
        	accounts_ = ReadOnlyCollectionsCache.Get<string>();
        }
        input.CheckLastTagZero();
      }

	  public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new FriendsBySocial(input, extensionRegistry); }
      public static FriendsBySocial DefaultInstance {
        get { return defaultInstance; }
      }
      public override FriendsBySocial DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      public AccountType AccountType {
        get { return accountType_; }
      }
      /// <summary>
      /// Checks only Count; none of the constructors leaves accounts_ null.
      /// </summary>
      public bool AccountsNullOrEmpty {
        get { return accounts_.Count == 0; }
      }
      public ReadOnlyCollection<string> AccountsList {
        get { return accounts_; }
      }

      /// <summary>
      /// Writes field 1 every time, even for the default type. Field 2 is written only when Count
      /// is above 0, which matches what CalcSerializedSize counts.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = CalcSerializedSize();
        output.WriteEnum(1, (int) accountType_, accountType_);
        if (accounts_ != null && accounts_.Count > 0) {
          output.WriteStringArray(2, accounts_);
        }
      }

      public override int SerializedSize { get { return CalcSerializedSize(); } }
      /// <summary>
      /// The size is the enum field plus, for each account, one tag byte and the string with its
      /// length prefix. Example: accounts "ab" and "xyz" give 3 + 4 = 7 data bytes plus 2 tag
      /// bytes, 9 in all, added to the enum field's bytes.
      /// </summary>
      private int CalcSerializedSize() { int size = 0;
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) AccountType);
        {
          int dataSize = 0;
          foreach (string element in AccountsList) {
            dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
          }
          size += dataSize;
          // Tag 18 encodes in a single byte, so each repeated string costs exactly one byte of
          // tag.
          size += 1 * accounts_.Count;
        }
        return size;
      }
      /// <summary>
      /// Every instance hashes to 0, which stays consistent with Equals for any pair of equal
      /// entries.
      /// </summary>
      public override int GetHashCode() {
        int hash = 0;
        return hash;
      }
      public override bool Equals(object obj) {
        FriendsBySocial other = obj as FriendsBySocial;
        if (other == null) return false;
        if (accountType_ != other.accountType_) return false;
        // The same collection instance means equal lists. Otherwise the code compares the lengths,
        // then each string in order by value, since != on string compares contents.
        if (accounts_ != other.accounts_) {
          if(accounts_.Count != other.accounts_.Count) {
            return false;
          }
          for(int ix=0; ix < accounts_.Count; ix++) {
            if(accounts_[ix] != other.accounts_[ix]) {
              return false;
            }
          }
        }
        return true;
      }
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("accountType", true, accountType_, writer);
        PrintField("accounts", accounts_, writer);
      }
    }
    }
    #endregion
    
    /// <summary>
    /// Never null after construction: both public constructors put in an empty collection instead.
    /// </summary>
    private readonly ReadOnlyCollection<FindFriendsRequest.Types.FriendsBySocial> friends_;
    public FindFriendsRequest(IList<FindFriendsRequest.Types.FriendsBySocial> _friends) {
      friends_ = _friends == null ? ReadOnlyCollectionsCache.Get<FindFriendsRequest.Types.FriendsBySocial>() : new ReadOnlyCollection<FindFriendsRequest.Types.FriendsBySocial>(_friends);
    }

    /// <summary>
    /// Field 1 arrives as tag 10 (1 &lt;&lt; 3 | 2, length-delimited). Each entry is parsed with
    /// FriendsBySocial.DefaultInstance as its prototype, and unknown nonzero tags go to
    /// ParseUnknownField.
    /// </summary>
    public FindFriendsRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            friends_ = input.ReadMessageArray<FindFriendsRequest.Types.FriendsBySocial>(tag, FindFriendsRequest.Types.FriendsBySocial.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // With no tag 10 the list would stay null; the empty collection keeps FriendsNullOrEmpty and
      // FriendsList usable.
      if (friends_ == null) {
      	friends_ = ReadOnlyCollectionsCache.Get<FindFriendsRequest.Types.FriendsBySocial>();
      }
      input.CheckLastTagZero();
    }

		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new FindFriendsRequest(input, extensionRegistry); }
    public static FindFriendsRequest DefaultInstance {
	     get { return defaultInstance; }
	   }
	   public override FindFriendsRequest DefaultInstanceForType {
	     get { return DefaultInstance; }
	   }

    /// <summary>
    /// Field number under which this request sits as an extension of BaseRequest; Cmd is the typed
    /// extension handle for that pairing.
    /// </summary>
    public const int CmdFieldNumber = 245;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.FindFriendsRequest> Cmd;
    public bool FriendsNullOrEmpty {
      get { return friends_.Count == 0; }
    }
    public ReadOnlyCollection<FindFriendsRequest.Types.FriendsBySocial> FriendsList {
      get { return friends_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      if (friends_ != null && friends_.Count > 0) {
        output.WriteMessageArray(1, friends_);
      }
    }

    public override int SerializedSize { get { return CalcSerializedSize(); } }
    /// <summary>
    /// ComputeMessageSize counts each entry's tag byte, a length prefix and the entry's own size.
    /// An entry of 11 bytes therefore adds 1 + 1 + 11 = 13. An empty list gives 0, and WriteTo then
    /// writes nothing.
    /// </summary>
    private int CalcSerializedSize() { int size = 0;
      if (friends_ != null) {
        foreach (FindFriendsRequest.Types.FriendsBySocial element in friends_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Entries are compared in order with FriendsBySocial.Equals, so the same entries in a
    /// different order are unequal.
    /// </summary>
    public override bool Equals(object obj) {
      FindFriendsRequest other = obj as FindFriendsRequest;
      if (other == null) return false;
      if (friends_ != other.friends_) {
        if(friends_.Count != other.friends_.Count) {
          return false;
        }
        for(int ix=0; ix < friends_.Count; ix++) {
          if(!friends_[ix].Equals(other.friends_[ix])) {
            return false;
          }
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("friends", friends_, writer);
    }
  }

  #endregion
}
