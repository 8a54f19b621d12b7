using System;
using System.Linq;

namespace UIFramework.PdfImport
{
    /// <summary>
    /// Plain settings struct with no validation: a default instance asks for index 0 only with
    /// ThumbnailHeight 0 and LoadThumbnails false, and nothing here checks that LastIndex is not
    /// below FirstIndex.
    /// </summary>
    public struct ImportModelGetPagesSettings
    {
        /// <summary>
        /// Index of image to start getting thumbnail pages from
        /// - zero indexed
        /// </summary>
        public uint FirstIndex { get; set; }

        /// <summary>
        /// Thumbnail height
        /// - set to 0 if no thumbnail height
        /// </summary>
        public uint ThumbnailHeight { get; set; }

        /// <summary>
        /// Index of last image to get thumbnail page from (inclusive)
        /// </summary>
        public uint LastIndex { get; set; }

        /// <summary>
        /// If false, will not load any thumbnails and will only return basic page info
        /// </summary>
        public bool LoadThumbnails { get; set; }
    }
}
