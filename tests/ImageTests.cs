/*
 * Loads 99 x 40 PNG files in three pixel formats and checks the size, line width, bit depth,
 * colour mode and resolution that the wrapper reports. A fourth test checks that a 32-bit ARGB
 * file is refused with its own error code.
 */
using System.Drawing;
using System.Drawing.Imaging;
using Xunit;

namespace IDRSNET.Tests
{
    public class ImageTests
    {
        /// <summary>
        /// The line widths show the padding rule. A 24-bit line is 99 * 3 = 297 bytes and an 8-bit
        /// line is 99 bytes, neither padded. A 1-bit line needs 13 bytes but is padded to a
        /// multiple of four: ((99 + 31) &gt;&gt; 5) * 4 = 16.
        /// </summary>
        [Theory]
        [InlineData( PixelFormat.Format24bppRgb, ColorMode.Color, 24u, 99u * 3 )]
        [InlineData( PixelFormat.Format8bppIndexed, ColorMode.Greyscale, 8u, 99u )]
        [InlineData( PixelFormat.Format1bppIndexed, ColorMode.BlackAndWhite, 1u, 16u )]
        public void LoadKeepsTheFileSizeAndColourMode( PixelFormat pfFormat, ColorMode cmExpected, uint uiBitsPerPixel, uint uiByteWidth )
        {
            string strPath = TestImages.Create( pfFormat, ImageFormat.Png, 99, 40 );
            using CImage objImage = new CImage( new CIDRS() );

            objImage.Load( strPath );

            Assert.Equal( 99u, objImage.Width );
            Assert.Equal( 40u, objImage.Height );
            Assert.Equal( uiByteWidth, objImage.ByteWidth );
            // ImageSize is the whole pixel buffer, line width times height: for 1 bit, 16 * 40 =
            // 640.
            Assert.Equal( uiByteWidth * 40, objImage.ImageSize );
            Assert.Equal( uiBitsPerPixel, objImage.BitsPerPixel );
            Assert.Equal( cmExpected, objImage.ColorMode );
            using( Bitmap bmpFile = new Bitmap( strPath ) )
            {
                // The cast drops any fraction of the file's horizontal resolution before
                // comparing.
                Assert.Equal( (uint)bmpFile.HorizontalResolution, objImage.Resolution );
            }

            // The setter must hold the new value without any reload.
            objImage.Resolution = 300;
            Assert.Equal( 300u, objImage.Resolution );
        }

        [Fact]
        public void LoadRefusesAnUnsupportedColourMode()
        {
            string strPath = TestImages.Create( PixelFormat.Format32bppArgb, ImageFormat.Png, 20, 20 );
            using CImage objImage = new CImage( new CIDRS() );

            // The load must fail with this specific code, not a general failure.
            CIDRSException objException = Assert.Throws<CIDRSException>( () => objImage.Load( strPath ) );
            Assert.Equal( ErrorCode.ImageFileUnsupportedColorMode, objException.ErCode );
        }
    }
}
