/*
 * Holds a SnowBound module license of the custom-software type, identified only by a major and a
 * minor version number. The constructors pass the module, license type and an empty string to the
 * base, then store the version numbers. Equals and op_Assign compare or copy just those two
 * numbers, and the read-only properties expose them.
 */
using System;
using System.Runtime.InteropServices;


namespace IDRSNET
{
    public class CIDRSLicenseSnowBound : CIDRSLicense
    {

        public CIDRSLicenseSnowBound( int iMajorVersionId , int iMinorVersionId ) 
        : base ( eModule.SnowBound , eLicenseType.CustomSoftware , "" ) 
        {
		    // Set only once the try body has finished, so the finally block can tell a completed
		    // construction from one that threw.
		    bool bCreated = false ;
		    try
		    {
            	this.m_iMinorVersionId = iMinorVersionId ;
  	    	    this.m_iMajorVersionId = iMajorVersionId ;

			    bCreated = true ;
            }
			finally
			{
		        // If construction did not complete, the base is disposed before the exception
		        // leaves the constructor.
		        if ( ! ( bCreated ) )
		        {
					base.Dispose ( true ) ;
		        } // End if
			} // End try / /finally
        }

        public CIDRSLicenseSnowBound()
        : base(eModule.SnowBound, eLicenseType.CustomSoftware, "")
        {
            bool bCreated = false ;
            try 
            {
                // The parameterless constructor gives version 0.0, so it equals any other instance
                // built this way or built with (0, 0).
                this.m_iMinorVersionId = 0 ;
                this.m_iMajorVersionId = 0 ;

                bCreated = true ;
            }
            finally
            { 
                if ( ! ( bCreated ) )
		        {
					base.Dispose ( true ) ;
		        } // End if
            } // End try / /finally
        }        
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals ( object argOther )
        {
		    // Requires the exact same runtime type, so an instance of a subclass never equals a
		    // base-class instance, even with matching versions.
		    if ( ( argOther != null ) && ! ( this.GetType ( ) != argOther.GetType ( ) ) )
		    { 
				CIDRSLicenseSnowBound argOtherAsSnowBound = (CIDRSLicenseSnowBound) argOther ;

				System.GC.KeepAlive(this);
		        System.GC.KeepAlive(argOther);

				// Both parts must match: for example, 3.1 equals 3.1, but 3.1 does not equal 3.2.
				bool bReturn = ( ( this.m_iMajorVersionId == argOtherAsSnowBound.m_iMajorVersionId ) 
			                          && ( this.m_iMinorVersionId == argOtherAsSnowBound.m_iMinorVersionId ) ) ;

				return bReturn ;			
        	}
            else
            {
                return false ;
            } // End if
        } // End func Equals

        public CIDRSLicenseSnowBound op_Assign( CIDRSLicenseSnowBound argSnowBoundToAssign )
        {
		    // When an object is assigned to itself, nothing is copied; returning this lets
		    // assignments chain.
		    if ( ! ( object.ReferenceEquals ( this , argSnowBoundToAssign ) ) )
		    {
				this.m_iMinorVersionId = argSnowBoundToAssign.m_iMinorVersionId ;
				this.m_iMajorVersionId = argSnowBoundToAssign.m_iMajorVersionId ;
            } // End if
		    return this ;
        } // End func operator =

        public int MajorVersionId
        { 
            get
            {
                return this.m_iMajorVersionId ;
            } 
        } // End func get_MajorVersionId

        public int MinorVersionId
        {
            get
            {
                return this.m_iMinorVersionId ;
            }
        } // End func get_MinorVersionId
        //****************
        // Property Data
        //****************
        private int m_iMajorVersionId = default(int) ;
        private int m_iMinorVersionId = default(int) ;


    } // End class CIDRSLicenseSnowBound
} // End namespace IDRSNET
