/*
 * Checks that equality on the document model compares values all the way down. A page that fills
 * every part of the model is built twice from the same arguments. Copies made by op_Assign and by
 * the page constructor, and a fresh build, must all equal it. Changing one deep value, or growing
 * a list after construction, must break equality.
 */
using Xunit;

namespace IDRSNET.Tests
{
    public class DocumentModelTests
    {
        /// <summary>
        /// A page with one zone of each kind, every part of the model in it.
        /// </summary>
        static CIDRSDocPage BuildPage( string strWord, int iColSpan, byte bShapeRed, string strAlternative = "Hel1o", byte bAlternativeConfidence = 40 )
        {
            CIDRSDocFont objFont = new CIDRSDocFont( 12, 100, "Serif", "Times", 1, 2 );
            CIDRSColor objBlack = new CIDRSColor( 0, 0, 0 );
            CIDRSColor objWhite = new CIDRSColor( 255, 255, 255 );
            CIDRSRect objRect = new CIDRSRect( 10, 20, 30, 120 );
            CIDRSDocParagraphTabulation[] xTabs = { new CIDRSDocParagraphTabulation( 500, 0, 1, 2 ) };

            CIDRSDocTextElementFormat objFormat = new CIDRSDocTextElementFormat( false, true, false, false, false, false, false, false, false,
                eTextDirection.LeftToRight, objFont, objBlack, objWhite, 28, new[] { new CIDRSRect( 10, 20, 30, 40 ) } );
            CIDRSDocTextElement objElement = new CIDRSDocTextElement( strWord, 90, new[] { new CIDRSDocTextElementAlternative( strAlternative, bAlternativeConfidence ) }, objRect, Language.English, objFormat );
            CIDRSDocWord objWord = new CIDRSDocWord( new[] { objElement }, objRect, new CIDRSDocWordFormat( xTabs ) );
            CIDRSDocLine[] xLines = { new CIDRSDocLine( new[] { objWord }, objRect, 28 ) };

            CIDRSDocCellStyle objCellStyle = new CIDRSDocCellStyle( 1, 2, 3, 4, true, true, false, false, objFont, objWhite, objBlack, objBlack, objBlack, objBlack, 1, 1, 1, 1 );
            // iColSpan reaches the page only through this cell, so a page built with a different
            // span differs only in the table zone.
            CIDRSDocCell objCell = new CIDRSDocCell( xLines, objRect, objCellStyle, 0, iColSpan, 0, 1 );
            CIDRSDocParagraphStyle objParagraphStyle = new CIDRSDocParagraphStyle( 0, 1, 2, 3, 4, 20, objFont, objFont, objBlack, objWhite, 5, xTabs );
            CIDRSDocParagraph objParagraph = new CIDRSDocParagraph( xLines, objRect, objParagraphStyle );
            CIDRSDocFlowingParagraphFormat objFlowing = new CIDRSDocFlowingParagraphFormat( new[] { objParagraph }, objRect, objParagraphStyle );

            CIDRSDocZoneText objText = new CIDRSDocZoneText( xLines, new CIDRSDocZoneTextFormat( eTextDirection.LeftToRight, new[] { objFlowing } ) );
            CIDRSDocZoneTable objTable = new CIDRSDocZoneTable( new[] { objCell } );
            CIDRSDocZoneBarcode objBarcode = new CIDRSDocZoneBarcode( new[] { new CIDRSDocBarcodeData( objRect, "0123", 80, eBarcodeType.Code128, 90 ) } );
            CIDRSPoint[] xPoints = { new CIDRSPoint( 20, 10 ), new CIDRSPoint( 120, 30 ) };
            // Each zone fills only the part that matches its type and gets empty objects for the
            // other two. Equality therefore also has to compare those empty parts.
            CIDRSDocZone[] xZones =
            {
                new CIDRSDocZone( eZoneType.Text, 0, objRect, new CIDRSDocZoneBarcode(), new CIDRSDocZoneTable(), objText, xPoints ),
                new CIDRSDocZone( eZoneType.Table, 0, objRect, new CIDRSDocZoneBarcode(), objTable, new CIDRSDocZoneText(), xPoints ),
                new CIDRSDocZone( eZoneType.Barcode, 0, objRect, objBarcode, new CIDRSDocZoneTable(), new CIDRSDocZoneText(), xPoints )
            };

            CIDRSDocSection objSection = new CIDRSDocSection( objRect, new[] { new CIDRSDocColumn( objRect ) }, xZones );
            CIDRSDocGeometricalShape objShape = new CIDRSDocGeometricalShape( objRect, 0.5, 20, 100, new CIDRSPoint( 70, 20 ), GeometricalShapeType.Rectangle, new CIDRSColor( bShapeRed, 0, 0 ) );
            CIDRSDocPageFormat objPageFormat = new CIDRSDocPageFormat( new[] { objFont }, new[] { objSection }, new[] { objShape }, new[] { objCellStyle }, new[] { objParagraphStyle } );

            // The copy in the test passes PageHeight first, so 3300 is the height and 2550 the
            // width. The margins follow as top, bottom, left, right.
            return new CIDRSDocPage( 3300, 2550, 10, 10, 20, 20, 300, Language.English, xZones, objPageFormat );
        }

        [Fact]
        public void ACopyEqualsTheOriginalAndADeepChangeDoesNot()
        {
            CIDRSDocPage objPage = BuildPage( "Hello", 2, 200 );
            // op_Assign is called on an empty page, and the page it returns is compared, not the
            // empty one.
            CIDRSDocPage objAssigned = new CIDRSDocPage().op_Assign( objPage );
            // Rebuilds the page from its own properties, so the constructor must take back exactly
            // what the getters give.
            CIDRSDocPage objCopied = new CIDRSDocPage( objPage.PageHeight, objPage.PageWidth, objPage.MarginTop, objPage.MarginBottom, objPage.MarginLeft,
                objPage.MarginRight, objPage.Resolution, objPage.MainLanguage, objPage.Zones, objPage.PageFormat );

            Assert.True( objAssigned.Equals( objPage ) );
            Assert.True( objCopied.Equals( objPage ) );
            // Two pages built separately share no objects, so this passes only if Equals compares
            // values rather than references.
            Assert.True( BuildPage( "Hello", 2, 200 ).Equals( objPage ) );

            // Each of these builds differs from objPage in one value only, at a different depth:
            // the word text, the cell span, the shape's red level, the alternative's text and the
            // alternative's confidence (41 against the default 40).
            Assert.False( BuildPage( "Hallo", 2, 200 ).Equals( objPage ) );
            Assert.False( BuildPage( "Hello", 3, 200 ).Equals( objPage ) );
            Assert.False( BuildPage( "Hello", 2, 100 ).Equals( objPage ) );
            Assert.False( BuildPage( "Hello", 2, 200, "He11o" ).Equals( objPage ) );
            Assert.False( BuildPage( "Hello", 2, 200, "Hel1o", 41 ).Equals( objPage ) );

            // paragraphs and lines added through the lists after construction count too
            CIDRSDocFlowingParagraphFormat objFlowing = BuildPage( "Hello", 2, 200 ).Zones[0].TextZone.ZoneTextFormat.FlowingParagraphs[0];
            // A second, separate build, so that adding to its list leaves objFlowing unchanged.
            CIDRSDocFlowingParagraphFormat objLongerFlowing = BuildPage( "Hello", 2, 200 ).Zones[0].TextZone.ZoneTextFormat.FlowingParagraphs[0];
            // Appending a duplicate of the first paragraph changes only the count. Equals must
            // therefore compare list lengths, not just the items they share.
            objLongerFlowing.Paragraphs.Add( objLongerFlowing.Paragraphs[0] );
            Assert.False( objLongerFlowing.Equals( objFlowing ) );
            CIDRSDocParagraph objLongerParagraph = BuildPage( "Hello", 2, 200 ).Zones[0].TextZone.ZoneTextFormat.FlowingParagraphs[0].Paragraphs[0];
            // The same holds one level down: an extra line in a paragraph's list makes it differ
            // from the otherwise equal paragraph of another build.
            objLongerParagraph.Lines.Add( objLongerParagraph.Lines[0] );
            Assert.False( objLongerParagraph.Equals( objFlowing.Paragraphs[0] ) );
        }
    }
}
