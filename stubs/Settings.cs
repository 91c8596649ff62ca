// Stand-in for the native IDRS licence, image option, image plug-in capability and recognition context
// objects (the native IDRS engine can't be had here): each keeps the values set on it.
using System.Runtime.InteropServices;

namespace IDRS
{
    unsafe internal struct CIDRSLicense
    {
        public const uint SoftwareKeySize = 64;

        public IDRS_MODULE Module;
        public IDRS_LICENSE_TYPE Type;
        public fixed sbyte Skey[(int)SoftwareKeySize];
        public fixed sbyte Lserver[(int)SoftwareKeySize];
        public int ExtCount;
    }

    unsafe internal struct CIDRSLicenseOcr
    {
        public fixed ushort ResourcePath[IDRSNET.ConversionUtils.MaxPath];

        public ushort* GetResourcePath()
        {
            fixed( ushort* pResourcePath = ResourcePath )
            {
                return pResourcePath;
            }
        }
    }

    internal struct CImageOptionsBmp
    {
        internal enum IDRS_IMAGE_FILE_FORMAT_BMP_COMPRESSION { }

        public IDRS_IMAGE_FILE_FORMAT_BMP_COMPRESSION Compression;
    }

    internal struct CImageOptionsPdf
    {
        int m_iAppendToFile;
        byte m_bQualityFactor;

        public int GetAppendToFile()
        {
            return m_iAppendToFile;
        }

        public void SetAppendToFile( int iAppendToFile )
        {
            m_iAppendToFile = iAppendToFile;
        }

        public byte GetQualityFactor()
        {
            return m_bQualityFactor;
        }

        public void SetQualityFactor( byte bQualityFactor )
        {
            m_bQualityFactor = bQualityFactor;
        }
    }

    internal struct CImageOptionsJpeg
    {
        public byte QualityFactor;
    }

    internal struct CImageOptionsJpeg2000
    {
        public uint TargetSize;
    }

    internal struct CImageOptionsPng
    {
        public int Mode;
    }

    internal struct CImageOptionsTiff
    {
        public int Compression;
        public int IsFileAppended;
    }

    internal struct CImageOptionsCustom
    {
        public uint CustomData;
    }

    unsafe internal struct CImagePluginCapability
    {
        public CImageFileFormat.FileFormat Format;
        public int CanSave;
        public int CanLoad;
        public CImageOptions* ImageOptions;
    }

    internal struct CImagePluginCapabilities
    {
        public uint Count;
    }

    /// <summary>
    ///  What every context owns: the values it was made with (languages or barcode types) and, for OCR,
    ///  a copy of the user lexicon. Each context starts with it.
    /// </summary>
    unsafe internal struct CBaseContext
    {
        public int* Values;
        public int ValueCount;
        public char* Lexicon;

        public static T* New<T>( int iValueCount ) where T : unmanaged
        {
            T* pContext = Native.New<T>();
            ( (CBaseContext*)pContext )->Values = (int*)NativeMemory.AllocZeroed( (nuint)iValueCount, sizeof( int ) );
            ( (CBaseContext*)pContext )->ValueCount = iValueCount;
            return pContext;
        }

        /// <summary>
        ///  Keeps a copy of the lexicon; null clears it.
        /// </summary>
        public static void SetLexicon( CBaseContext* pContext, char* pLexicon )
        {
            NativeMemory.Free( pContext->Lexicon );
            pContext->Lexicon = null;

            if( pLexicon != null )
            {
                int iLength = MemoryMarshal.CreateReadOnlySpanFromNullTerminated( pLexicon ).Length + 1;
                pContext->Lexicon = (char*)NativeMemory.Alloc( (nuint)iLength, sizeof( char ) );
                NativeMemory.Copy( pLexicon, pContext->Lexicon, (nuint)( iLength * sizeof( char ) ) );
            }
        }

        public static void Delete( ref CBaseContext* pContext )
        {
            if( pContext != null )
            {
                NativeMemory.Free( pContext->Values );
                NativeMemory.Free( pContext->Lexicon );
            }

            Native.Delete( ref pContext );
        }
    }

    internal struct COcrContext
    {
        public CBaseContext Base;
        public CTextProperties.TEXT_DIRECTION TextDirection;
        public int TextType;
        public int TextSpacing;
        public uint CharactersPerInch;
    }

    internal struct CBarcodeContext
    {
        public CBaseContext Base;
        public int GlobalProcessing;
        public int DetectSlantedBarcodes;
    }

    internal struct COcrContextAdvancedParameters
    {
        public int SeparateCharacters;
        public int CleanupRectangles;
        public int ReadAlternativeSolutions;
        public int KeepDotLeaders;
        public uint MinFinePitch;
        public IDRS_SEGMENTATION_FILTER SegmentationFilter;
    }
}
