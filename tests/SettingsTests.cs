/*
 * These tests set values on the image option classes, an image plugin capability, the OCR and
 * barcode contexts and the advanced OCR parameters, then read them back. They also check that a
 * base image plugin declines every load and save, and that the plugin manager returns one shared
 * instance.
 */
using System.IO;
using Xunit;

namespace IDRSNET.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void EachImageOptionsClassKeepsWhatIsSetOnIt()
        {
            using CImageOptionsBmp objBmp = new CImageOptionsBmp { Compression = CImageOptionsBmp.BmpCompression.RLE4 };
            using CImageOptionsJpeg objJpeg = new CImageOptionsJpeg { QualityFactor = 85 };
            using CImageOptionsJpeg2000 objJpeg2000 = new CImageOptionsJpeg2000 { TargetSize = 40000 };
            using CImageOptionsPng objPng = new CImageOptionsPng { Mode = CImageOptionsPng.PngMode.BlackIsTransparent };
            using CImageOptionsTiff objTiff = new CImageOptionsTiff { Compression = CImageOptionsTiff.TiffCompression.FAX_G4, AppendToExistingFile = true };
            using CImageOptionsCustom objCustom = new CImageOptionsCustom { CustomData = 0xC0FFEE };
            using CImageOptionsPdf objPdf = new CImageOptionsPdf { AppendToExistingFile = true, JpegCompressionQualityFactor = 60 };

            // Each option class returns exactly the value given in its object initializer,
            // including both enum types nested in the classes.
            Assert.Equal( CImageOptionsBmp.BmpCompression.RLE4, objBmp.Compression );
            Assert.Equal( 85, objJpeg.QualityFactor );
            Assert.Equal( 40000u, objJpeg2000.TargetSize );
            Assert.Equal( CImageOptionsPng.PngMode.BlackIsTransparent, objPng.Mode );
            Assert.Equal( CImageOptionsTiff.TiffCompression.FAX_G4, objTiff.Compression );
            Assert.True( objTiff.AppendToExistingFile );
            Assert.Equal( 0xC0FFEEu, objCustom.CustomData );
            Assert.True( objPdf.AppendToExistingFile );
            Assert.Equal( 60, objPdf.JpegCompressionQualityFactor );

            // Turning an append flag back off is checked too, so a setter that could only switch
            // it on would fail here.
            objTiff.AppendToExistingFile = false;
            objPdf.AppendToExistingFile = false;
            Assert.False( objTiff.AppendToExistingFile );
            Assert.False( objPdf.AppendToExistingFile );
        }

        [Fact]
        public void ImagePluginsDescribeWhatTheyHandle()
        {
            using CImagePluginCapability objCapability = new CImagePluginCapability { Format = FileFormat.Tiff, CanLoad = true, CanSave = false };
            // ImageOptions is set outside the initializer and holds a Tiff options object,
            // matching the Tiff format.
            objCapability.ImageOptions = new CImageOptionsTiff();
            Assert.Equal( FileFormat.Tiff, objCapability.Format );
            Assert.True( objCapability.CanLoad );
            Assert.False( objCapability.CanSave );

            // A base plugin with nothing overridden declares no capabilities and returns false for
            // the file check, the load, and both the stream and the path save overloads.
            CBaseImagePlugin objPlugin = new CBaseImagePlugin();
            using CImage objImage = new CImage( new CIDRS() );
            Assert.Equal( 0u, objPlugin.GetCapabilities().Count );
            Assert.False( objPlugin.CanLoadFile( "page.tif" ) );
            Assert.False( objPlugin.LoadImageW( objImage, "page.tif", 0 ) );
            Assert.False( objPlugin.SaveImage( objImage, new MemoryStream(), FileFormat.Tiff, new CImageOptionsTiff() ) );
            Assert.False( objPlugin.SaveImage( objImage, "page.tif", FileFormat.Tiff, new CImageOptionsTiff() ) );

            // GetInstance returns the same object on every call.
            Assert.Same( CImagePluginManager.GetInstance(), CImagePluginManager.GetInstance() );
        }

        [Fact]
        public void RecognitionContextsKeepWhatIsSetOnThem()
        {
            using COcrContext objOcr = new COcrContext( new[] { Language.English } );
            // A new context reports Unknown direction until one is set.
            Assert.Equal( eTextDirection.Unknown, objOcr.TextDirection );
            objOcr.TextDirection = eTextDirection.LeftToRight;
            // A lexicon with two words separated by a newline is set and then cleared with null,
            // and neither assignment may throw.
            objOcr.UserLexicon = "IDRS\nIRIS";
            objOcr.UserLexicon = null;
            Assert.Equal( eTextDirection.LeftToRight, objOcr.TextDirection );
            // The text type, spacing and characters per inch keep their defaults: Undefined,
            // Normal and zero.
            Assert.Equal( ( eTextType.Undefined, eTextSpacing.Normal, 0 ), ( objOcr.TextType, objOcr.TextSpacing, objOcr.CharactersPerInch ) );

            using COcrContextAdvancedParameters objAdvanced = new COcrContextAdvancedParameters
            {
                SeparateCharacters = true, EnableCleanupRectangles = true, ReadAlternativeSolutions = true,
                FormatKeepDotLeaders = true, FinePitch = 12, SegmentationFilter = eSegmentationFilter.Fax
            };
            Assert.True( objAdvanced.SeparateCharacters && objAdvanced.EnableCleanupRectangles && objAdvanced.ReadAlternativeSolutions && objAdvanced.FormatKeepDotLeaders );
            Assert.Equal( ( 12, eSegmentationFilter.Fax ), ( objAdvanced.FinePitch, objAdvanced.SegmentationFilter ) );
            // A flag set to true in the initializer can be cleared again.
            objAdvanced.SeparateCharacters = false;
            Assert.False( objAdvanced.SeparateCharacters );

            using CBarcodeContext objBarcode = new CBarcodeContext( new[] { eBarcodeType.Code128, eBarcodeType.None } );
            // Both barcode flags start false, even with a None entry in the type list.
            Assert.False( objBarcode.GlobalProcessing || objBarcode.DetectSlantedBarcodes );
            objBarcode.GlobalProcessing = true;
            objBarcode.DetectSlantedBarcodes = true;
            Assert.True( objBarcode.GlobalProcessing && objBarcode.DetectSlantedBarcodes );
        }
    }
}
