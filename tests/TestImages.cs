/*
 * Draws test images with GDI+ by writing every row of pixels through LockBits, then saves each one
 * to a file with a unique name in one temporary folder and returns its path. Bands supplies evenly
 * spaced rectangles for those images.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace IDRSNET.Tests
{
    /// <summary>
    /// Makes image files in a temporary folder: white, with the given rectangles in black.
    /// </summary>
    static class TestImages
    {
        /// <summary>
        /// The folder is created once, the first time the class is used, and every image of the run
        /// goes into it.
        /// </summary>
        static readonly string s_strFolder = Directory.CreateTempSubdirectory( "idrsnet-tests" ).FullName;

        public static string Create( PixelFormat pfFormat, int iWidth, int iHeight, params Rectangle[] xBlack )
        {
            // Without a file format given, images are saved as BMP.
            return Create( pfFormat, ImageFormat.Bmp, iWidth, iHeight, xBlack );
        }

        public static string Create( PixelFormat pfFormat, ImageFormat ifFileFormat, int iWidth, int iHeight, params Rectangle[] xBlack )
        {
            using Bitmap bmpImage = new Bitmap( iWidth, iHeight, pfFormat );

            if( pfFormat == PixelFormat.Format8bppIndexed )
            {
                // Entry i is set to grey level i, so byte 0 draws black and byte 255 draws white.
                ColorPalette cpGrey = bmpImage.Palette;
                for( int i = 0; i < 256; i++ )
                {
                    cpGrey.Entries[i] = Color.FromArgb( i, i, i );
                }
                bmpImage.Palette = cpGrey;
            }

            BitmapData bdData = bmpImage.LockBits( new Rectangle( 0, 0, iWidth, iHeight ), ImageLockMode.WriteOnly, pfFormat );
            // One row buffer is reused for every row, and each pixel in it is rewritten on each
            // row.
            byte[] xbLine = new byte[bdData.Stride];
            // 24bpp gives 3 bytes and 8bpp gives 1, while 1bpp gives 0, which is why it takes its
            // own branch.
            int iBytesPerPixel = Image.GetPixelFormatSize( pfFormat ) / 8;

            for( int iY = 0; iY < iHeight; iY++ )
            {
                for( int iX = 0; iX < iWidth; iX++ )
                {
                    bool bBlack = Array.Exists( xBlack, rcBlack => rcBlack.Contains( iX, iY ) );

                    if( pfFormat == PixelFormat.Format1bppIndexed )
                    {
                        // Palette entry 0 is black, 1 is white.
                        int iMask = 0x80 >> ( iX & 7 );
                        // Eight pixels share a byte, highest bit first: pixel 10 is byte 1 with
                        // mask 0x80 >> 2 = 0x20, cleared for black.
                        xbLine[iX >> 3] = (byte)( bBlack ? xbLine[iX >> 3] & ~iMask : xbLine[iX >> 3] | iMask );
                    }
                    else
                    {
                        // In 24bpp, pixel 2 fills bytes 6 to 8.
                        Array.Fill( xbLine, bBlack ? (byte)0 : (byte)255, iX * iBytesPerPixel, iBytesPerPixel );
                    }
                }

                // The whole stride is copied, so it lands at the start of row iY in the locked
                // bitmap.
                Marshal.Copy( xbLine, 0, bdData.Scan0 + iY * bdData.Stride, bdData.Stride );
            }

            bmpImage.UnlockBits( bdData );

            // A new GUID names each file, and its extension comes from the format name, such as
            // ".bmp".
            string strPath = Path.Combine( s_strFolder, Guid.NewGuid() + "." + ifFileFormat.ToString().ToLowerInvariant() );
            bmpImage.Save( strPath, ifFileFormat );
            return strPath;
        }

        /// <summary>
        /// Horizontal black bands, each 6 pixels high, 6 pixels apart, from 10 pixels down.
        /// </summary>
        public static Rectangle[] Bands( int iCount, int iWidth )
        {
            Rectangle[] xBands = new Rectangle[iCount];
            for( int i = 0; i < iCount; i++ )
            {
                // With a width of 70, band 1 covers x 10 to 59 and y 22 to 27, leaving a 10-pixel
                // margin on each side.
                xBands[i] = new Rectangle( 10, 10 + i * 12, iWidth - 20, 6 );
            }
            return xBands;
        }
    }
}
