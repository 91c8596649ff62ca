// Stand-in for the native IDRS engine (a C++ library that can't be had here): the native types that
// the wrapper names, and the pair of helpers that allocates and frees a native object (C++ new/delete).
// A type that the wrapper only points to is an empty struct; the enums are empty, values pass through casts.
using System.Runtime.InteropServices;

namespace IDRS
{
    unsafe internal static class Native
    {
        /// <summary>
        ///  Allocates a native object in zeroed unmanaged memory.
        /// </summary>
        public static T* New<T>() where T : unmanaged
        {
            return (T*)NativeMemory.AllocZeroed( (nuint)sizeof( T ) );
        }

        /// <summary>
        ///  Frees a native object and clears the pointer to it.
        /// </summary>
        public static void Delete<T>( ref T* pObject ) where T : unmanaged
        {
            NativeMemory.Free( pObject );
            pObject = null;
        }
    }

    public enum IDRS_MODULE { }
    public enum IDRS_LICENSE_TYPE { }
    public enum IDRS_EXTENSION { }
    internal enum IDRS_LANGUAGE { }
    internal enum IDRS_BARCODE_TYPE { }
    internal enum IDRS_SEGMENTATION_FILTER { }

    internal struct CTextProperties
    {
        internal enum TEXT_DIRECTION { }
    }

    internal struct CImageFileFormat
    {
        internal enum FileFormat { }
    }

    internal struct IDRS_RECT
    {
        public int Top;
        public int Left;
        public int Bottom;
        public int Right;
    }

    internal struct IDRS_DOC_COLUMN
    {
        public IDRS_RECT Coordinates;
    }

    internal struct CAdvancedBinarize { }
    internal struct CAdvancedDespeckle { }
    internal struct CBaseImagePlugin { }
    internal struct CBinarize { }
    internal struct CBinarizeOptions { }
    internal struct CBlankPageDetection { }
    internal struct CCustomAlgorithm { }
    internal struct CDeskew { }
    internal struct CDespeckle { }
    internal struct CDitherRemoval { }
    internal struct CExport { }
    internal struct CFastReader { }
    internal struct CGreyscale { }
    internal struct CImageOperationUtils { }
    internal struct CImageSource { }
    internal struct CInterpolation { }
    internal struct CLineRemoval { }
    internal struct CLngUtils { }
    internal struct CMemoryPageSet { }
    internal struct CNegative { }
    internal struct CPageResults { }
    internal struct CPersistentPageSet { }
    internal struct CPerspective { }
    internal struct CPunchHoleRemoval { }
    internal struct CResize { }
    internal struct CRotate { }
    internal struct CStopwatch { }
    internal struct CImageOptions { }

    namespace DOCUMENT_OUTPUT
    {
        internal struct CCertificationParameters { }
        internal struct CDocumentOutput { }
        internal struct CDocumentOutputLite { }
        internal struct CDocumentOutputPage { }
        internal struct CDocumentOutputParameters { }
        internal struct CEditableFontMappings { }
        internal struct CEncryptionParameters { }
        internal struct CIhqcParameters { }
        internal struct CImageCompressionParameters { }
    }
}
