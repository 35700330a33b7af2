namespace Ionic.Zlib
{
    /// <summary>
    /// Status of one deflate step; only FinishDone means the whole stream has been compressed.
    /// </summary>
    internal enum BlockState
    {
        /// <summary>
        /// More input is needed.
        /// </summary>
        NeedMore = 0,

        /// <summary>
        /// A deflate block is closed.
        /// </summary>
        BlockDone = 1,

        /// <summary>
        /// Finishing of the stream has started.
        /// </summary>
        FinishStarted = 2,

        /// <summary>
        /// The stream is finished and compressed.
        /// </summary>
        FinishDone = 3
    } // end internal enum BlockState
} // end namespace
