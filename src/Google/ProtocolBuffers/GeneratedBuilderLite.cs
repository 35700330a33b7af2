namespace Google.ProtocolBuffers {
  /// <summary>
  /// Lite version of GeneratedBuilder
  /// </summary>
  /// <typeparam name="TMessage"></typeparam>
  /// <typeparam name="TBuilder"></typeparam>
  public abstract class GeneratedBuilderLite<TMessage, TBuilder> : AbstractBuilderLite<TMessage, TBuilder>
      where TMessage : GeneratedMessageLite<TMessage, TBuilder>
      where TBuilder : GeneratedBuilderLite<TMessage, TBuilder> {
    // This is implemented here only to work around an apparenent bug in the
    // C# compiler, which creates an invalid IL assembly when an abstract
    // property overrides an abstract property
    protected abstract TMessage MessageBeingBuilt { get; }

    /// <summary>
    /// Merge <paramref name="other"/> into the current instance truley mutating this instance
    /// </summary>
    /// <param name="other"></param>
    /// <returns></returns>
    public abstract TBuilder MergeFrom(TMessage other);

    /// <summary>
    /// Mark protected constructor as builders shouldn't be created independently
    /// </summary>
    protected GeneratedBuilderLite() {
    }

    /// <summary>
    /// Returns this builder unchanged for any other message
    /// </summary>
    /// <returns></returns>
    public override TBuilder MergeFrom(IMessageLite other) {
      // Messages of any other type are ignored. Returning the builder keeps call chains working.
      return ThisBuilder;
    }

    protected virtual bool ParseUnknownField(ICodedInputStream input, ExtensionRegistry extensionRegistry, uint tag, string fieldName) {
      // Unknown fields are dropped from the built message. Override to handle them.
      return input.SkipField();
    }

    /// <summary>
    /// Construct and return the Message represented by this builder, discarding any Pending changes
    /// relative to the top-level Message's buffers, as that would result in a deep copy of the 
    /// Message
    /// </summary>
    public TMessage BuildParsed() {
      // On the parsing path, missing required fields are reported as an invalid protocol buffer.
      // Parse callers then deal with one exception type.
      if (!IsInitialized) {
        throw new UninitializedMessageException(MessageBeingBuilt).AsInvalidProtocolBufferException();
      }
      return BuildPartial();
    }

    /// <summary>
    /// Construct and return the Message represented by this builder
    /// </summary>
    /// <returns>A new Message instance, all fields are marked clean</returns>

    public override TMessage Build()
    {
        // Unlike BuildParsed, this throws UninitializedMessageException directly.
        if (!IsInitialized) {
            throw new UninitializedMessageException(MessageBeingBuilt);
        }
        return BuildPartial();
    }
  }
}
