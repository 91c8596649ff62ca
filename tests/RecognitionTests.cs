/*
 * These tests run layout analysis and recognition on generated images with horizontal black bands
 * and count the zones found. They cover three pixel formats, a blank page, recognition of an
 * analysed zone range across image reloads, and progress reporting with abort.
 */
using System.Collections.Generic;
using System.Drawing.Imaging;
using Xunit;

namespace IDRSNET.Tests
{
    public class RecognitionTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own CIDRS.
        /// </summary>
        readonly CIDRS m_objIdrs = new CIDRS();

        /// <summary>
        /// Records each phase and percentage it is told about, and returns Abort whenever it is
        /// asked whether to stop.
        /// </summary>
        class CRecordingProgress : CProgress
        {
            public readonly List<ProcessPhase> Phases = new List<ProcessPhase>();
            public readonly List<int> Percents = new List<int>();
            public bool Abort;

            public override void BeginPhase( ProcessPhase ppProcessPhase ) => Phases.Add( ppProcessPhase );
            public override void ReportPercent( int iComplete ) => Percents.Add( iComplete );
            public override bool GetAbortFlag() => Abort;
        }

        /// <summary>
        /// Binds the page to the shared CIDRS and loads the file with the flag set to true.
        /// </summary>
        CPage LoadPage( string strPath )
        {
            CPage objPage = new CPage( m_objIdrs );
            objPage.LoadSourceImage( strPath, true );
            return objPage;
        }

        [Theory]
        [InlineData( PixelFormat.Format24bppRgb )]
        [InlineData( PixelFormat.Format8bppIndexed )]
        [InlineData( PixelFormat.Format1bppIndexed )]
        public void EachBandIsAZoneInEveryColourMode( PixelFormat pfFormat )
        {
            using CPage objPage = LoadPage( TestImages.Create( pfFormat, 70, 60, TestImages.Bands( 3, 70 ) ) );
            using CPageRecognition objRecognition = new CPageRecognition( m_objIdrs );

            // Each of the three bands becomes one zone, whether the image is colour, grey or black
            // and white.
            Assert.Equal( 3u, objRecognition.AnalyzeLayout( objPage, RecognitionEngines.Ocr ) );
            Assert.Equal( 3u, objRecognition.RecognizePage( objPage, RecognitionEngines.Ocr, false ) );
        }

        [Fact]
        public void ABlankPageHasNoZone()
        {
            using CPage objPage = LoadPage( TestImages.Create( PixelFormat.Format1bppIndexed, 70, 60 ) );
            using CPageRecognition objRecognition = new CPageRecognition( m_objIdrs );

            Assert.Equal( 0u, objRecognition.RecognizePage( objPage, RecognitionEngines.Ocr, false ) );
        }

        [Fact]
        public void RecognizeZonesTakesTheAnalysedZonesUntilTheyAreCleared()
        {
            using CPage objPage = LoadPage( TestImages.Create( PixelFormat.Format24bppRgb, 70, 60, TestImages.Bands( 2, 70 ) ) );
            using CPageRecognition objRecognition = new CPageRecognition( m_objIdrs );
            string strBlank = TestImages.Create( PixelFormat.Format24bppRgb, 70, 60 );

            objRecognition.AnalyzeLayout( objPage, RecognitionEngines.Ocr );
            objRecognition.RecognizeZones( objPage, false );
            // With two zones analysed, the range starting at 1 works and the range starting at 2
            // fails with Failure.
            objRecognition.RecognizeZones( objPage, 1, 1, false );
            Assert.Equal( ErrorCode.Failure, Assert.Throws<CIDRSException>( () => objRecognition.RecognizeZones( objPage, 2, 1, false ) ).ErCode );

            // Reloading with false keeps the analysed zones, so the same range still works on the
            // blank image.
            objPage.LoadSourceImage( strBlank, false );
            objRecognition.RecognizeZones( objPage, 1, 1, false );

            // Reloading with true clears the zones, so the range call then throws.
            objPage.LoadSourceImage( strBlank, true );
            Assert.Throws<CIDRSException>( () => objRecognition.RecognizeZones( objPage, 1, 1, false ) );
        }

        [Fact]
        public void ProgressSeesEachPhaseAndCanAbort()
        {
            using CPage objPage = LoadPage( TestImages.Create( PixelFormat.Format24bppRgb, 70, 60, TestImages.Bands( 2, 70 ) ) );
            using CPageRecognition objRecognition = new CPageRecognition( m_objIdrs );
            CRecordingProgress objProgress = new CRecordingProgress();

            Assert.Equal( 2u, objRecognition.RecognizePage( objPage, RecognitionEngines.Ocr, objProgress, false ) );
            // Layout analysis is reported before recognition, and the last percentage reported is
            // 100.
            Assert.Equal( new[] { ProcessPhase.LayoutAnalysis, ProcessPhase.Recognition }, objProgress.Phases );
            Assert.Equal( 100, objProgress.Percents[objProgress.Percents.Count - 1] );

            CRecordingProgress objAborting = new CRecordingProgress { Abort = true };
            // An abort flag that is already set gives zero zones and never reaches 100 percent.
            Assert.Equal( 0u, objRecognition.RecognizePage( objPage, RecognitionEngines.Ocr, objAborting, false ) );
            Assert.DoesNotContain( 100, objAborting.Percents );
        }
    }
}
