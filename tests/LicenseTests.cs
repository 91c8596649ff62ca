/*
 * These tests build licence objects and read their properties back. They check the defaults a new
 * licence reports, how a long key is shortened, the fixed module of the Ocr and SnowBound
 * subclasses, and how SnowBound licences are compared and assigned.
 */
using Xunit;

namespace IDRSNET.Tests
{
    public class LicenseTests
    {
        [Fact]
        public void ALicenceReportsWhatItWasMadeWith()
        {
            using CIDRSLicense objLicense = new CIDRSLicense( eModule.SnowBound, eLicenseType.CustomSoftware, "KEY-1234" );

            // Tuples compare element by element, so one assertion checks that all three
            // constructor arguments come back unchanged.
            Assert.Equal( ( eModule.SnowBound, eLicenseType.CustomSoftware, "KEY-1234" ), ( objLicense.Module, objLicense.LicenseType, objLicense.SoftwareKey ) );
            // Neither value is passed to the constructor, so a new licence reports an empty server
            // and zero extensions.
            Assert.Equal( ( "", 0 ), ( objLicense.LicenseServer, objLicense.ExtensionCount ) );

            // LicenseType can still be changed after construction.
            objLicense.LicenseType = eLicenseType.CustomHardware;
            Assert.Equal( eLicenseType.CustomHardware, objLicense.LicenseType );
        }

        [Fact]
        public void AKeyLongerThanTheNativeBufferIsCut()
        {
            string strKey = new string( 'K', 200 );
            using CIDRSLicense objLicense = new CIDRSLicense( eModule.Ocr, eLicenseType.CustomSoftware, strKey );

            // Only the first 63 characters are kept: 200 'K's come back as 63 'K's.
            Assert.Equal( strKey.Substring( 0, 63 ), objLicense.SoftwareKey );
            Assert.Equal( "", objLicense.LicenseServer );
        }

        [Fact]
        public void AnOcrLicenceKeepsItsResourcePath()
        {
            using CIDRSLicenseOcr objLicense = new CIDRSLicenseOcr( eLicenseType.CustomSoftware, "KEY", "/opt/idrs/resources" );

            // The Ocr subclass sets Module to Ocr itself and also keeps the resource path it was
            // given.
            Assert.Equal( ( eModule.Ocr, "KEY", "/opt/idrs/resources" ), ( objLicense.Module, objLicense.SoftwareKey, objLicense.ResourcePath ) );
        }

        [Fact]
        public void SnowBoundLicencesCompareAndAssignTheirVersions()
        {
            using CIDRSLicenseSnowBound objFirst = new CIDRSLicenseSnowBound( 3, 1 );
            using CIDRSLicenseSnowBound objSecond = new CIDRSLicenseSnowBound();

            Assert.Equal( eModule.SnowBound, objSecond.Module );
            // Licences with different versions compare unequal, and so does a plain licence with
            // the same module.
            Assert.False( objFirst.Equals( objSecond ) );
            Assert.False( objFirst.Equals( new CIDRSLicense( eModule.SnowBound, eLicenseType.CustomSoftware, "" ) ) );

            // op_Assign copies objFirst's versions into objSecond, and after that the two compare
            // equal.
            objSecond.op_Assign( objFirst );
            Assert.Equal( ( 3, 1 ), ( objSecond.MajorVersionId, objSecond.MinorVersionId ) );
            Assert.True( objFirst.Equals( objSecond ) );
        }
    }
}
