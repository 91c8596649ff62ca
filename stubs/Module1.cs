// Stand-in for the C++/CLI module of the native IDRS wrapper and the C runtime (src/Module1.cs is kept
// out of the build): only the members that the wrapper calls. They read and write the native objects of stubs/.
using IDRS;

internal partial class Module1
{
    internal static unsafe void CIDRS_CopyFrom( CIDRS* pTarget, CIDRS* pSource )
    {
        *pTarget = *pSource;
    }

    internal static unsafe void CIDRS_Release( CIDRS* pTarget )
    {
        *pTarget = default( CIDRS );
    }

    internal static unsafe uint CImage_ImageWidth_get( CImage* pImage )
    {
        return pImage->Width;
    }

    internal static unsafe uint CImage_ImageHeight_get( CImage* pImage )
    {
        return pImage->Height;
    }

    internal static unsafe uint CImage_ImageByteWidth_get( CImage* pImage )
    {
        return pImage->ByteWidth;
    }

    internal static unsafe uint CImage_ImageSize_get( CImage* pImage )
    {
        return pImage->ByteWidth * pImage->Height;
    }

    internal static unsafe uint CImage_Resolution_get( CImage* pImage )
    {
        return pImage->Resolution;
    }

    internal static unsafe void CImage_Resolution_set( CImage* pImage, uint uiResolution )
    {
        pImage->Resolution = uiResolution;
    }

    internal static unsafe uint CImage_BitsPerPixel_get( CImage* pImage )
    {
        return pImage->BitsPerPixel;
    }

    internal static unsafe uint CImage_ColorMode_get( CImage* pImage )
    {
        return pImage->ColorMode;
    }

    internal static unsafe uint CImagePixels_ColorMode_get( CImagePixels* pImagePixels )
    {
        return pImagePixels->ColorMode;
    }

    internal static unsafe uint CPolygon_Height_get( CPolygon* pPolygon )
    {
        return pPolygon->Height;
    }

    internal static unsafe uint CPolygon_Width_get( CPolygon* pPolygon )
    {
        return pPolygon->Width;
    }

    internal static unsafe CImageOptionsBmp.IDRS_IMAGE_FILE_FORMAT_BMP_COMPRESSION CImageOptionsBmp_get_Compression( CImageOptionsBmp* pOptions )
    {
        return pOptions->Compression;
    }

    internal static unsafe void CImageOptionsBmp_set_Compression( CImageOptionsBmp* pOptions, CImageOptionsBmp.IDRS_IMAGE_FILE_FORMAT_BMP_COMPRESSION bcCompression )
    {
        pOptions->Compression = bcCompression;
    }

    internal static unsafe uint CImagePluginCapabilities_get_Count( CImagePluginCapabilities* pCapabilities )
    {
        return pCapabilities->Count;
    }

    internal static unsafe CImageFileFormat.FileFormat CImagePluginCapability_get_Format( CImagePluginCapability* pCapability )
    {
        return pCapability->Format;
    }

    internal static unsafe void CImagePluginCapability_set_Format( CImagePluginCapability* pCapability, CImageFileFormat.FileFormat ffFormat )
    {
        pCapability->Format = ffFormat;
    }

    internal static unsafe int CImagePluginCapability_get_CanSave( CImagePluginCapability* pCapability )
    {
        return pCapability->CanSave;
    }

    internal static unsafe void CImagePluginCapability_set_CanSave( CImagePluginCapability* pCapability, int iCanSave )
    {
        pCapability->CanSave = iCanSave;
    }

    internal static unsafe int CImagePluginCapability_get_CanLoad( CImagePluginCapability* pCapability )
    {
        return pCapability->CanLoad;
    }

    internal static unsafe void CImagePluginCapability_set_CanLoad( CImagePluginCapability* pCapability, int iCanLoad )
    {
        pCapability->CanLoad = iCanLoad;
    }

    internal static unsafe void CImagePluginCapability_set_ImageOptions( CImagePluginCapability* pCapability, CImageOptions* pOptions )
    {
        pCapability->ImageOptions = pOptions;
    }

    /// <summary>
    ///  C runtime: copies at most uiCount characters of the string, and no more than fit in the target with
    ///  its terminating 0 (ulong.MaxValue is _TRUNCATE); the target always ends with 0.
    /// </summary>
    internal static unsafe void strncpy_s( sbyte* pTarget, uint uiTargetSize, sbyte* pSource, ulong uiCount )
    {
        CopyString( pTarget, uiTargetSize, pSource, uiCount );
    }

    internal static unsafe void wcsncpy_s( char* pTarget, uint uiTargetSize, char* pSource, ulong uiCount )
    {
        CopyString( pTarget, uiTargetSize, pSource, uiCount );
    }

    /// <summary>
    /// The C runtime's strncpy_s and wcsncpy_s behave differently when the string does not fit.
    /// With any count other than _TRUNCATE, they empty the target and report an error, but this
    /// copy truncates without any error. It also returns nothing instead of an error code. With a
    /// target size of 0, it still writes one terminating character, whereas the runtime rejects
    /// that size.
    /// </summary>
    static unsafe void CopyString<T>( T* pTarget, uint uiTargetSize, T* pSource, ulong uiCount ) where T : unmanaged, System.IEquatable<T>
    {
        ulong uiIndex = 0;

        while( uiIndex + 1 < uiTargetSize && uiIndex < uiCount && !pSource[uiIndex].Equals( default( T ) ) )
        {
            pTarget[uiIndex] = pSource[uiIndex];
            uiIndex++;
        }

        pTarget[uiIndex] = default( T );
    }
}
