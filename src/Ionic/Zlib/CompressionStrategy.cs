namespace Ionic.Zlib
{
#pragma warning disable 1591

    /// <summary>
    /// Describes the strategy used by the compressor.
    /// </summary>
    public enum CompressionStrategy
    {
        /// <summary>
        /// The default strategy. This strategy is suitable for most compression operations.
        /// </summary>
        Default = 0,

        /// <summary>
        /// A strategy for data produced by a filter.
        /// </summary>
        Filtered = 1,

        /// <summary>
        /// A strategy that uses Huffman encoding only.
        /// </summary>
        HuffmanOnly = 2
    }

#pragma warning restore 1591
}
