// Stand-in for the native IDRS image objects and the engine's dark borders removal (the native IDRS
// engine can't be had here). An image keeps its lines top down: 1 bit (1 is black, first pixel in the
// high bit), 8 bits (grey level) or 24 bits (R, G, B) a pixel.
using System.Runtime.InteropServices;

namespace IDRS
{
    unsafe internal struct CImage
    {
        public uint Width;
        public uint Height;
        public uint ByteWidth;
        public uint Resolution;
        public uint BitsPerPixel;
        public uint ColorMode;
        public byte* Pixels;

        /// <summary>
        ///  Gives the image a new size and colour mode, with white pixels.
        /// </summary>
        public static void Create( CImage* pImage, uint uiColorMode, uint uiWidth, uint uiHeight, uint uiByteWidth, uint uiResolution )
        {
            byte* pPixels = (byte*)NativeMemory.Alloc( uiByteWidth * uiHeight );
            NativeMemory.Fill( pPixels, uiByteWidth * uiHeight, uiColorMode == 0 ? (byte)0 : (byte)255 );
            NativeMemory.Free( pImage->Pixels );

            pImage->ColorMode = uiColorMode;
            pImage->BitsPerPixel = uiColorMode == 0 ? 1u : uiColorMode == 1 ? 8u : 24u;
            pImage->Width = uiWidth;
            pImage->Height = uiHeight;
            pImage->ByteWidth = uiByteWidth;
            pImage->Resolution = uiResolution;
            pImage->Pixels = pPixels;
        }

        public static void CopyFrom( CImage* pTarget, CImage* pSource )
        {
            Create( pTarget, pSource->ColorMode, pSource->Width, pSource->Height, pSource->ByteWidth, pSource->Resolution );
            NativeMemory.Copy( pSource->Pixels, pTarget->Pixels, pSource->ByteWidth * pSource->Height );
        }

        public static void Delete( ref CImage* pImage )
        {
            if( pImage != null )
            {
                NativeMemory.Free( pImage->Pixels );
            }

            Native.Delete( ref pImage );
        }

        /// <summary>
        ///  Grey level of a pixel: 0 is black, 255 is white.
        /// </summary>
        public byte GetGrey( uint uiX, uint uiY )
        {
            byte* pLine = Pixels + uiY * ByteWidth;

            switch( ColorMode )
            {
                case 0:
                    return ( pLine[uiX >> 3] & ( 0x80 >> (int)( uiX & 7 ) ) ) != 0 ? (byte)0 : (byte)255;
                case 1:
                    return pLine[uiX];
                default:
                    return (byte)( ( pLine[uiX * 3] + pLine[uiX * 3 + 1] + pLine[uiX * 3 + 2] ) / 3 );
            }
        }

        /// <summary>
        ///  Copies a pixel of an image of the same colour mode.
        /// </summary>
        public void CopyPixel( uint uiX, uint uiY, CImage* pSource, uint uiSourceX, uint uiSourceY )
        {
            byte* pLine = Pixels + uiY * ByteWidth;

            if( ColorMode == 0 )
            {
                int iMask = 0x80 >> (int)( uiX & 7 );
                pLine[uiX >> 3] = (byte)( pSource->GetGrey( uiSourceX, uiSourceY ) == 0 ? pLine[uiX >> 3] | iMask : pLine[uiX >> 3] & ~iMask );
            }
            else
            {
                uint uiBytes = BitsPerPixel / 8;
                NativeMemory.Copy( pSource->Pixels + uiSourceY * pSource->ByteWidth + uiSourceX * uiBytes, pLine + uiX * uiBytes, uiBytes );
            }
        }
    }

    internal struct CImagePixels
    {
        public uint ColorMode;
    }

    internal struct CPolygon
    {
        public uint Height;
        public uint Width;
    }

    unsafe internal struct CDarkBordersRemoval
    {
        /// <summary>
        ///  The target gets a copy of the source in which the dark lines along each edge are made white, or cut
        ///  off. A pixel is dark under bBlackThreshold; a line is dark when its share of dark pixels, out of 255,
        ///  reaches bDarkLineThreshold; a border takes at most bMaxBorderPercent of the image.
        /// </summary>
        public static void RemoveDarkBorders( CDarkBordersRemoval* pRemoval, CImage* pTarget, CImage* pSource, bool bCropDarkBorders, byte bBlackThreshold, byte bDarkLineThreshold, byte bMaxBorderPercent )
        {
            uint uiWidth = pSource->Width;
            uint uiHeight = pSource->Height;
            uint uiTop = CountDarkLines( pSource, 0, 1, uiHeight, false, bBlackThreshold, bDarkLineThreshold, bMaxBorderPercent );
            uint uiBottom = CountDarkLines( pSource, uiHeight - 1, -1, uiHeight, false, bBlackThreshold, bDarkLineThreshold, bMaxBorderPercent );
            uint uiLeft = CountDarkLines( pSource, 0, 1, uiWidth, true, bBlackThreshold, bDarkLineThreshold, bMaxBorderPercent );
            uint uiRight = CountDarkLines( pSource, uiWidth - 1, -1, uiWidth, true, bBlackThreshold, bDarkLineThreshold, bMaxBorderPercent );

            CImage objResult = default( CImage );
            uint uiOffsetX = bCropDarkBorders ? uiLeft : 0;
            uint uiOffsetY = bCropDarkBorders ? uiTop : 0;
            uint uiResultWidth = bCropDarkBorders ? uiWidth - uiLeft - uiRight : uiWidth;
            uint uiResultHeight = bCropDarkBorders ? uiHeight - uiTop - uiBottom : uiHeight;
            CImage.Create( &objResult, pSource->ColorMode, uiResultWidth, uiResultHeight, GetByteWidth( pSource->ColorMode, uiResultWidth ), pSource->Resolution );

            for( uint uiY = uiTop; uiY < uiHeight - uiBottom; uiY++ )
            {
                for( uint uiX = uiLeft; uiX < uiWidth - uiRight; uiX++ )
                {
                    objResult.CopyPixel( uiX - uiOffsetX, uiY - uiOffsetY, pSource, uiX, uiY );
                }
            }

            NativeMemory.Free( pTarget->Pixels );
            *pTarget = objResult;
        }

        static uint CountDarkLines( CImage* pImage, uint uiFirst, int iStep, uint uiLineCount, bool bColumns, byte bBlackThreshold, byte bDarkLineThreshold, byte bMaxBorderPercent )
        {
            uint uiLength = bColumns ? pImage->Height : pImage->Width;
            uint uiMaxLines = uiLineCount * bMaxBorderPercent / 100;
            uint uiCount = 0;

            for( uint uiLine = uiFirst; uiCount < uiMaxLines; uiLine = (uint)( uiLine + iStep ), uiCount++ )
            {
                uint uiDark = 0;

                for( uint uiPixel = 0; uiPixel < uiLength; uiPixel++ )
                {
                    byte bGrey = bColumns ? pImage->GetGrey( uiLine, uiPixel ) : pImage->GetGrey( uiPixel, uiLine );
                    uiDark += bGrey < bBlackThreshold ? 1u : 0u;
                }

                if( uiDark * 255 < uiLength * bDarkLineThreshold )
                {
                    break;
                }
            }

            return uiCount;
        }

        /// <summary>
        ///  Bytes in a line: 1-bit lines are padded to 4 bytes.
        /// </summary>
        static uint GetByteWidth( uint uiColorMode, uint uiWidth )
        {
            return uiColorMode == 0 ? ( ( uiWidth + 31 ) >> 5 ) * 4 : uiColorMode == 1 ? uiWidth : uiWidth * 3;
        }
    }
}
