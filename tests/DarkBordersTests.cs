/*
 * Checks dark border removal through the wrapper on 1-, 8- and 24-bit test images. Whitening keeps
 * the size, line width and bit depth. Cropping measures the frame anew on whatever image it is
 * given, and it never changes the source image.
 */
using System.Drawing;
using System.Drawing.Imaging;
using Xunit;

namespace IDRSNET.Tests
{
    public class DarkBordersTests
    {
        [Theory]
        [InlineData( PixelFormat.Format24bppRgb )]
        [InlineData( PixelFormat.Format8bppIndexed )]
        [InlineData( PixelFormat.Format1bppIndexed )]
        public void TheFrameIsWhitenedOrCroppedAndTheSourceKept( PixelFormat pfFormat )
        {
            // A 100 x 80 image in a black frame 10 pixels wide, with a black line of text inside.
            string strPath = TestImages.Create( pfFormat, 100, 80, new Rectangle( 0, 0, 100, 10 ), new Rectangle( 0, 70, 100, 10 ),
                new Rectangle( 0, 0, 10, 80 ), new Rectangle( 90, 0, 10, 80 ), new Rectangle( 30, 30, 40, 8 ) );
            CIDRS objIdrs = new CIDRS();
            using CImage objSource = new CImage( objIdrs );
            using CImage objWhitened = new CImage( objIdrs );
            using CImage objCropped = new CImage( objIdrs );
            using CDarkBordersRemoval objRemoval = new CDarkBordersRemoval();
            objSource.Load( strPath );

            objRemoval.RemoveDarkBorders( objWhitened, objSource, false );
            // Whitening keeps every dimension, so the line width must match the source's for each
            // of the three formats.
            Assert.Equal( ( 100u, 80u, objSource.ByteWidth ), ( objWhitened.Width, objWhitened.Height, objWhitened.ByteWidth ) );
            Assert.Equal( pfFormat == PixelFormat.Format24bppRgb ? 24u : pfFormat == PixelFormat.Format8bppIndexed ? 8u : 1u, objWhitened.BitsPerPixel );

            // The whitened image has no border left to crop; the source still has its frame.
            objRemoval.RemoveDarkBorders( objCropped, objWhitened, true );
            // After whitening there are no dark lines along any edge, so cropping removes nothing
            // and the size stays 100 x 80.
            Assert.Equal( ( 100u, 80u ), ( objCropped.Width, objCropped.Height ) );
            objRemoval.RemoveDarkBorders( objCropped, objSource, true );
            // Ten dark lines come off each edge: 100 - 10 - 10 = 80 wide and 80 - 10 - 10 = 60
            // high.
            Assert.Equal( ( 80u, 60u ), ( objCropped.Width, objCropped.Height ) );
            Assert.Equal( objSource.ColorMode, objCropped.ColorMode );
            // Cropping wrote into objCropped only, so the source keeps its full 100 x 80.
            Assert.Equal( ( 100u, 80u ), ( objSource.Width, objSource.Height ) );
        }

        [Fact]
        public void ABorderTakesAtMostItsShareOfTheImage()
        {
            CIDRS objIdrs = new CIDRS();
            using CImage objSource = new CImage( objIdrs );
            using CImage objCropped = new CImage( objIdrs );
            using CDarkBordersRemoval objRemoval = new CDarkBordersRemoval();
            // The image is black from edge to edge, so every line is dark and only the border
            // limit stops the count.
            objSource.Load( TestImages.Create( PixelFormat.Format8bppIndexed, 100, 50, new Rectangle( 0, 0, 100, 50 ) ) );

            objRemoval.RemoveDarkBorders( objCropped, objSource, true, 122, 122, 10 );

            // With the limit at 10 percent, each side stops at 100 * 10 / 100 = 10 columns and 50
            // * 10 / 100 = 5 rows, giving 100 - 20 = 80 by 50 - 10 = 40.
            Assert.Equal( ( 80u, 40u ), ( objCropped.Width, objCropped.Height ) );
        }
    }
}
