namespace Ionic.Zlib
{
#pragma warning disable 1591

    /// <summary>
    /// Describes how to flush the current deflate operation.
    /// </summary>
    /// <remarks>
    /// The different FlushType values are useful when using a Deflate in a streaming application.
    /// </remarks>
    public enum FlushType
    {
        /// <summary>
        /// None is 0 and the later members count up by one, so Finish is 4.
        /// </summary>
        None = 0,
        Partial,
        Sync,
        Full,
        Finish
    }

#pragma warning restore 1591
}
