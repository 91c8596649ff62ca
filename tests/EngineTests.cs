/*
 * Checks two contracts shared by the wrapper objects. Every object built from an engine exposes
 * that same engine object as its Handle. Every disposable object, including the engine itself, can
 * be disposed twice without throwing.
 */
using System;
using Xunit;

namespace IDRSNET.Tests
{
    public class EngineTests
    {
        [Fact]
        public void TheEngineHandedToAnObjectIsItsHandle()
        {
            using CIDRS objIdrs = new CIDRS();
            CObjIdrs[] xObjects = { new CImage( objIdrs ), new CPage( objIdrs ), new CPageRecognition( objIdrs ), new CAdvancedBinarize( objIdrs ),
                new CAdvancedDespeckle( objIdrs ), new CPunchHoleRemoval( objIdrs ), new CDocumentOutput( objIdrs ), new CDocumentOutputLite( objIdrs ) };

            Assert.All( xObjects, objObject => Assert.Same( objIdrs, objObject.Handle ) );
        }

        [Fact]
        public void DisposingTwiceDoesNotFail()
        {
            // Not declared with using, because the loop below disposes it. It sits last in the
            // array, so it is disposed after the objects made from it.
            CIDRS objIdrs = new CIDRS();
            IDisposable[] xObjects = { new CImage( objIdrs ), new CPage( objIdrs ), new CPageRecognition( objIdrs ), new CDocumentOutput( objIdrs ),
                new CDarkBordersRemoval(), new CIDRSLicenseOcr( eLicenseType.CustomSoftware, "KEY", "/tmp" ), new COcrContext( new[] { Language.English } ),
                new CBarcodeContext( new[] { eBarcodeType.Code128 } ), new COcrContextAdvancedParameters(), new CImageOptionsJpeg(), new CImagePixels(),
                new CImagePluginCapability(), new CImagePluginCapabilities(), new CIhqcParameters(), new CEncryptionParameters(), objIdrs };

            Assert.All( xObjects, objObject =>
            {
                // The second call has to find the object already released and return without
                // throwing.
                objObject.Dispose();
                objObject.Dispose();
            } );
        }
    }
}
