/*
 * Checks that both the copy constructor and op_Assign keep an error's source file, line and code.
 * Each copy also gets its own copy of the inner error, which keeps the inner values but is a
 * different object.
 */
using Xunit;

namespace IDRSNET.Tests
{
    public class ErrorTests
    {
        [Fact]
        public void AnErrorKeepsWhereItCameFromAndACopyKeepsItsInnerError()
        {
            CIDRSException objInner = new CIDRSException( "CImage.cpp", 342, ErrorCode.ImageFileUnsupportedColorMode );
            CIDRSException objOuter = new CIDRSException( objInner, "CPage.cpp", 17, ErrorCode.Failure );

            CIDRSException objCopy = new CIDRSException( objOuter );
            CIDRSException objAssigned = new CIDRSException().op_Assign( objOuter );

            foreach( CIDRSException objException in new[] { objCopy, objAssigned } )
            {
                Assert.Equal( ( "CPage.cpp", 17, ErrorCode.Failure ), ( objException.SrcFile, objException.SrcLine, objException.ErCode ) );
                CIDRSException objCopiedInner = objException.IdrsInnerException;
                // The inner error is copied, not shared, yet it keeps its own file, line and code.
                Assert.NotSame( objInner, objCopiedInner );
                Assert.Equal( ( "CImage.cpp", 342, ErrorCode.ImageFileUnsupportedColorMode ), ( objCopiedInner.SrcFile, objCopiedInner.SrcLine, objCopiedInner.ErCode ) );
            }
        }
    }
}
