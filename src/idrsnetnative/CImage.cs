/*
 * Wraps a native image bound to a CIDRS engine and fills it from an image file read with
 * System.Drawing. Load opens the file as a Bitmap and selects a page if one is asked for. It then
 * derives the size and colour mode from the pixel format and copies the scan lines into a managed
 * buffer. That buffer is converted to the engine's byte order, and finally the native image is
 * created and the bytes are copied into its pixel memory. Only 24-bit RGB, 8-bit indexed and 1-bit
 * indexed sources are accepted. Every native accessor calls GC.KeepAlive so the wrapper stays
 * reachable until the native call returns.
 */
using System;

using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace IDRSNET
{
    unsafe public partial class CImage : CObjIdrs, IDisposable
    {
        /// <summary>Initializes the <see cref="CImage" /> class. </summary>
        static CImage()
        {
            // The limits are copied from CImageLimits once, when the type is first used. They are
            // public static fields, so a later assignment changes them for every image.
            MaxImageHeight = CImageLimits.ImageMaxHeight;
            MaxImageWidth = CImageLimits.ImageMaxWidth;
        }

        /// <summary>
        ///  Creates an empty image. 
        /// </summary>
        public CImage( CIDRS argIdrs ) : base( argIdrs )
        {
            // The native image starts empty; Load later gives it a size, a colour mode and pixels
            // through Create.
            m_pImage = IDRS.Native.New<IDRS.CImage>();
        }

        /// <summary>
        ///  Gets the width (in pixels) of the image.
        /// </summary>
        public uint Width
        {
            get
            {
                uint ImageWidth = Module1.CImage_ImageWidth_get( m_pImage );
                // Keeps this wrapper from being collected while m_pImage is still in use by the
                // native read; the other accessors follow the same pattern.
                GC.KeepAlive( this );
                return ImageWidth;
            }
        }

        /// <summary>
        ///  Gets the height (in pixels) of the image.
        /// </summary>
        public uint Height
        {
            get
            {
                uint ImageHeight = Module1.CImage_ImageHeight_get( m_pImage );
                GC.KeepAlive( this );
                return ImageHeight;
            }
        }

        /// <summary>
        ///  Gets the width (in bytes) of the image. 
        /// </summary>
        public uint ByteWidth
        {
            get
            {
                uint ImageByteWidth = Module1.CImage_ImageByteWidth_get( m_pImage );
                GC.KeepAlive( this );
                return ImageByteWidth;
            }
        }

        /// <summary>
        ///  Gets the size of the image in bytes. 
        /// </summary>
        public uint ImageSize
        {
            get
            {
                uint ImageSizeInBytes = Module1.CImage_ImageSize_get( m_pImage );
                GC.KeepAlive( this );
                return ImageSizeInBytes;
            }
        }

        /// <summary>Gets or sets the resolution. </summary>
        public uint Resolution
        {
            get
            {
                uint Resolution = Module1.CImage_Resolution_get( m_pImage );
                GC.KeepAlive( this );
                return Resolution;
            }
            set
            {
                // Writes straight through to the native image. A later Load replaces this value
                // with the file's horizontal resolution.
                Module1.CImage_Resolution_set( m_pImage, value );
                GC.KeepAlive( this );
            }
        }

        public uint BitsPerPixel
        {
            get
            {
                uint BitsPerPixel = Module1.CImage_BitsPerPixel_get( m_pImage );
                GC.KeepAlive( this );
                return BitsPerPixel;
            }
        }

        /// <summary>
        ///  Internal colour mode. 
        /// </summary>
        public ColorMode ColorMode
        {
            get
            {
                // Casts the native numeric mode straight to the managed enum, so both must use the
                // same numbering.
                ColorMode ColorMode = (ColorMode)Module1.CImage_ColorMode_get( m_pImage );
                GC.KeepAlive( this );
                return ColorMode;
            }
        }

        /// <summary>
        ///  Loads an image file into a CImage. 
        /// </summary>
        public void Load( String strFileName )
        {
            // Loads page index 0, the first frame of the file.
            Load( strFileName, 0 );
            GC.KeepAlive( this );
        }

        /// <summary>
        ///  Loads a page of an image file into a CImage. 
        /// </summary>
        public void Load( String strFileName, uint uiPageIndex )
        {
            // The Bitmap is disposed when this block ends, which is after its pixels have been
            // copied into the native image.
            using( Bitmap bmpImage = new Bitmap( strFileName ) )
            {
                // Frame 0 is already the active frame, so SelectActiveFrame is called only for
                // other indexes.
                if( uiPageIndex != 0 )
                {
                    bmpImage.SelectActiveFrame( FrameDimension.Page, (int)uiPageIndex );
                }

                uint uiWidth, uiHeight, uiVResolution, uiHResolution;
                ColorMode cmColorMode;
                Int32 iImageSize;

                GetBitmapProperties( bmpImage, out uiWidth, out uiHeight, out cmColorMode, out uiVResolution, out uiHResolution, out iImageSize );

                byte[] pbPixels = GetBitmapPixels( bmpImage, iImageSize );

                // The byte width passed to Create is the packed buffer size divided by the height.
                // A 100-pixel-wide colour image gives 300, and a 100-pixel 1-bit image gives 16.
                // Only the horizontal resolution reaches the engine. The copy comes after Create
                // and writes iImageSize bytes through m_pImage->Pixels, so its length must match
                // the layout Create was given.
                IDRS.CImage.Create( m_pImage, (uint)cmColorMode, uiWidth, uiHeight, (uint)iImageSize / uiHeight, uiHResolution );
                Marshal.Copy( pbPixels, 0, new IntPtr( m_pImage->Pixels ), iImageSize );
            }

            GC.KeepAlive( this );
        }

        /// <summary>
        /// Reads the size and resolution of the bitmap and maps its pixel format to a colour mode
        /// and a packed buffer size. The cast truncates each resolution to a whole number.
        /// </summary>
        void GetBitmapProperties( Bitmap argBitmap, out uint uiWidth, out uint uiHeight, out ColorMode cmColorMode, out uint uiVResolution, out uint uiHResolution, out Int32 iImageSize )
        {
            uiHResolution = (uint)argBitmap.HorizontalResolution;
            uiVResolution = (uint)argBitmap.VerticalResolution;

            uiWidth = (uint)argBitmap.Width;
            uiHeight = (uint)argBitmap.Height;

            switch( argBitmap.PixelFormat )
            {
                case PixelFormat.Format24bppRgb:

                    cmColorMode = ColorMode.Color;

                    // Colour uses three bytes per pixel with no row padding, so 100 x 50 pixels
                    // gives 15000 bytes.
                    iImageSize = (int)( uiWidth * uiHeight * 3 );

                    break;

                case PixelFormat.Format8bppIndexed:

                    cmColorMode = ColorMode.Greyscale;

                    // Greyscale uses one byte per pixel, so 100 x 50 pixels gives 5000 bytes.
                    iImageSize = (int)( uiWidth * uiHeight );

                    break;

                case PixelFormat.Format1bppIndexed:

                    cmColorMode = ColorMode.BlackAndWhite;

                    // Each row is rounded up to whole 32-bit words. Width 100 gives (131 >> 5) = 4
                    // words, or 16 bytes per row, so 50 rows take 800 bytes.
                    iImageSize = ( ( (int)uiWidth + 31 ) >> 5 ) * (int)uiHeight * 4;

                    break;

                default:

                    // Any other pixel format, such as 32-bit ARGB or 4-bit indexed, is rejected
                    // with ImageFileUnsupportedColorMode before any pixels are read.
                    throw new CIDRSException( "..\\..\\..\\..\\IDRSNET\\CImage.cpp", 342, ErrorCode.ImageFileUnsupportedColorMode );
            }
        }

        /// <summary>
        /// Copies the locked bitmap's rows into a new buffer of iImageSize bytes. It then replaces
        /// 8-bit palette indexes with grey levels and calls AdjustPixels to fix byte order.
        /// </summary>
        byte[] GetBitmapPixels( Bitmap argBitmap, Int32 iImageSize )
        {
            uint uiWidth = (uint)argBitmap.Width;
            uint uiHeight = (uint)argBitmap.Height;
            // The destination row length is derived from the packed size: 300 bytes for a
            // 100-pixel colour row, 16 for a 100-pixel 1-bit row.
            uint uiScanLineSrc = (uint)iImageSize / uiHeight;

            // Locking in the bitmap's own pixel format gives the raw rows without conversion.
            // UnlockBits in the finally block releases the lock even if a copy throws.
            BitmapData bmpData = argBitmap.LockBits( new Rectangle( 0, 0, (int)uiWidth, (int)uiHeight ), ImageLockMode.ReadOnly, argBitmap.PixelFormat );

            try
            {
                IntPtr ip = bmpData.Scan0;

                byte[] pbValues = new byte[iImageSize];

                if( argBitmap.PixelFormat != PixelFormat.Format1bppIndexed )
                {
                    // Source rows are stepped by the absolute stride, which includes the GDI+
                    // padding to 4 bytes, while destination rows are packed uiScanLineSrc bytes
                    // apart. A 101-pixel colour row has a stride of 304 bytes, but only 303 are
                    // copied.
                    int iStride = System.Math.Abs( bmpData.Stride );

                    for( uint uiIndex = 0; uiIndex < uiHeight; uiIndex++ )
                    {
                        IntPtr ipLine = new IntPtr( ip.ToInt64() + ( uiIndex * (uint)iStride ) );

                        Marshal.Copy( ipLine, pbValues, (int)( uiIndex * uiScanLineSrc ), (int)uiScanLineSrc );
                    }
                }
                else
                {
                    for( Int32 iCounter = 0; iCounter < iImageSize; iCounter++ )
                    {
                        pbValues[iCounter] = 0;
                    }

                    // Only the bytes that hold pixels are copied from each row: width 100 gives
                    // (107 >> 3) = 13 bytes. They land at the source stride offset, and GDI+ pads
                    // 1-bit rows to 4 bytes. That makes 16 bytes for width 100, the same spacing
                    // that iImageSize assumes.
                    uint uiScanLineDest = ( uiWidth + 7 ) >> 3;

                    uint uiSourceStride = (uint)bmpData.Stride;

                    for( uint uiIndex = 0; uiIndex < uiHeight; uiIndex++ )
                    {
                        uint uiOffset = ( uiIndex * uiSourceStride );
                        IntPtr ipLine = new IntPtr( ip.ToInt64() + uiOffset );

                        // Copy scan lines from bitmap to a the byte array. 
                        Marshal.Copy( ipLine, pbValues, (int)uiOffset, (int)uiScanLineDest );
                    }
                }

                // Indexed data holds palette indexes, so each byte is replaced by the integer
                // average of its palette entry's R, G and B. An entry of (30, 60, 90) gives 60.
                if( argBitmap.PixelFormat == PixelFormat.Format8bppIndexed )
                {
                    Color[] xcPalette = argBitmap.Palette.Entries;

                    for( int i = 0; i < pbValues.Length; i++ )
                    {
                        Color cEntry = xcPalette[pbValues[i]];

                        pbValues[i] = (byte)( ( cEntry.R + cEntry.G + cEntry.B ) / 3 );
                    }
                }

                // The copied bytes are still in GDI+ order at this point, so they are converted
                // before the buffer is returned to Load.
                AdjustPixels( ref pbValues, argBitmap.PixelFormat );

                return pbValues;
            }
            finally
            {
                argBitmap.UnlockBits( bmpData );
            }
        }

        /// <summary>
        /// Converts buffers from GDI+ byte order to the engine's order. For 24-bit data, GDI+
        /// stores each pixel as blue, green, red, and swapping the first and third bytes gives red,
        /// green, blue. For 1-bit data, every bit is flipped, row padding included. Greyscale data
        /// is left unchanged.
        /// </summary>
        void AdjustPixels( ref byte[] xbValues, PixelFormat pfPixelFormat )
        {
            switch( pfPixelFormat )
            {
                case PixelFormat.Format24bppRgb:
                {
                    // Steps three bytes at a time. A colour buffer's length is width x height x 3,
                    // so i + 2 always stays in range.
                    for( int i = 0; i < xbValues.Length; i += 3 )
                    {
                        byte bTemp = xbValues[i];

                        xbValues[i] = xbValues[i + 2];
                        xbValues[i + 2] = bTemp;
                    }

                    break;
                }
                case PixelFormat.Format1bppIndexed:
                {
                    for( int i = 0; i < xbValues.Length; i++ )
                    {
                        xbValues[i] = (byte)~xbValues[i];
                    }

                    break;
                }
                default:
                {
                    break;
                }
            }
        }

        #region IDisposable members and finalisation. 

        protected virtual void Dispose( bool bDisposing )
        {
            // Deletes through the native CImage helper, not through the generic IDRS.Native.Delete
            // that most wrappers here use.
            IDRS.CImage.Delete( ref m_pImage );
        }

        /// <summary>
        /// Disposes the object. Do not use the object afterwards. 
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        #endregion

        /// <summary>
        ///  Receives the maximum page width the engine will cope with for this image. 
        /// </summary>
        public static uint MaxImageWidth;

        /// <summary>
        ///  Receives the maximum page height the engine will cope with for this image. 
        /// </summary>
        public static uint MaxImageHeight;

        /// <summary>
        ///  Native object. 
        /// </summary>
        internal IDRS.CImage* m_pImage;
    }
}
