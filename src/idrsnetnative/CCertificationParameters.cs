using System;


namespace IDRSNET
{
    unsafe public partial class CCertificationParameters : IDisposable
    {
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///  Native object. 
        /// </summary>
        internal IDRS.DOCUMENT_OUTPUT.CCertificationParameters* m_pUnmanagedCertifParams;
    }
}
