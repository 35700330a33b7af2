namespace Ionic.Zlib
{
    /// <summary>
    /// An enum for the flavor of the zlib stream.  These different
    /// stream flavors refer to the different logical layouts of the bytes
    /// that surround the DEFLATE-compressed byte stream.
    /// </summary>
    internal enum ZlibStreamFlavor
    {
        /// <summary>
        /// The zlib format.
        /// </summary>
        ZLIB = 1950,

        /// <summary>
        /// The DEFLATE format.
        /// </summary>
        DEFLATE = 1951,

        /// <summary>
        /// The GZIP format.
        /// </summary>
        GZIP = 1952
    }
}
