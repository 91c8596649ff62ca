/*
 * These tests read lines from a byte buffer through CStdLineReader, both directly and through the
 * ILineReader interface, and check that lines out of range and null buffers fail.
 */
using Xunit;

namespace IDRSNET.Tests
{
    public class LineReaderTests
    {
        [Fact]
        public void GetLineReturnsTheLineAndPadsItWithZeros()
        {
            ILineReader objReader = new CStdLineReader( new byte[] { 1, 2, 3, 4, 5, 6 }, 2, 3 );

            Assert.Equal( new byte[] { 4, 5, 6 }, objReader.GetLine( 1, 3 ) );
            Assert.Equal( new byte[] { 1, 2 }, objReader.GetLine( 0, 2 ) );
            // Asking for 5 bytes of a 3-byte line returns the line followed by two zero bytes.
            Assert.Equal( new byte[] { 4, 5, 6, 0, 0 }, objReader.GetLine( 1, 5 ) );
        }

        [Fact]
        public void ALinePastTheEndOrANullBufferFails()
        {
            CStdLineReader objReader = new CStdLineReader( new byte[] { 1, 2, 3, 4, 5, 6 }, 2, 3 );

            Assert.Equal( ErrorCode.Failure, Assert.Throws<CIDRSException>( () => objReader.GetLine( 2, 3 ) ).ErCode );
            Assert.Equal( ErrorCode.Failure, Assert.Throws<CIDRSException>( () => new CStdLineReader( null, 2, 3 ) ).ErCode );
        }
    }
}
