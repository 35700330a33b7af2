namespace Ionic.Zlib
{
    /// <summary>
    /// Describes how much time should be spent on compression.
    /// </summary>
    public enum CompressionLevel
    {
        /// <summary>
        /// None means that the data will be simply stored, with no change at all.
        /// If you are producing ZIPs for archive purposes, this is the best option
        /// for data that has already been compressed, like MP3 files. This
        /// option also can produce bigger streams that are larger than the
        /// input.
        /// </summary>
        None = 0,

        /// <summary>
        /// Same as None.
        /// </summary>
        Level0 = 0,

        /// <summary>
        /// The fastest compression method. This option sacrifices space to
        /// achieve greater speed.
        /// </summary>
        BestSpeed = 1,

        /// <summary>
        /// Synonymous with BestSpeed
        /// </summary>
        Level1 = 1,

        /// <summary>
        /// Levels 2 to 5 have no named alias; higher levels spend more time for smaller output.
        /// </summary>
        Level2 = 2,

        Level3 = 3,

        Level4 = 4,

        Level5 = 5,

        /// <summary>
        /// The default compression method.
        /// </summary>
        Default = 6,

        /// <summary>
        /// Level6 and Default are the same value, so a switch over this enum cannot hold a case for
        /// each.
        /// </summary>
        Level6 = 6,

        Level7 = 7,

        Level8 = 8,

        /// <summary>
        /// The best compression, at the cost of speed.
        /// </summary>
        BestCompression = 9,

        /// <summary>
        /// Same as BestCompression.
        /// </summary>
        Level9 = 9
    }
}
