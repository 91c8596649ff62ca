/*
 * Owns a native document output CCertificationParameters object through an internal pointer.
 * Dispose deletes it with IDRS.Native.Delete regardless of bDisposing, then suppresses
 * finalization.
 */
using System;


namespace IDRSNET
{
    unsafe public partial class CCertificationParameters : IDisposable
    {
        protected virtual void Dispose( bool bDisposing )
        {
            IDRS.Native.Delete( ref m_pUnmanagedCertifParams );
        }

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
