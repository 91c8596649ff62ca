/*
 * Owns a native CDeskew object through an internal pointer. Dispose deletes it and suppresses
 * finalization for the wrapper.
 */
using System;


namespace IDRSNET
{
    unsafe public partial class CDeskew : IDisposable
    {
        protected virtual void Dispose( bool bDisposing )
        {
            IDRS.Native.Delete( ref m_pDeskew );
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///  Native object. 
        /// </summary>
        internal IDRS.CDeskew* m_pDeskew;
    }
}
