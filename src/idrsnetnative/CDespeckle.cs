/*
 * Owns a native CDespeckle object through an internal pointer. Dispose deletes it regardless of
 * bDisposing and suppresses finalization.
 */
using System;


namespace IDRSNET
{
    unsafe public partial class CDespeckle : IDisposable
    {
        protected virtual void Dispose( bool bDisposing )
        {
            IDRS.Native.Delete( ref m_pDespeckle );
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///  Native object. 
        /// </summary>
        internal IDRS.CDespeckle* m_pDespeckle;
    }
}
