/*
 * Owns a native CBlankPageDetection object through an internal pointer. Dispose deletes it through
 * the native helper, whatever the bDisposing flag, then suppresses finalization.
 */
using System;


namespace IDRSNET
{
    unsafe public partial class CBlankPageDetection : IDisposable
    {
        protected virtual void Dispose( bool bDisposing )
        {
            IDRS.Native.Delete( ref m_pUnmanagedObject );
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///  Native object. 
        /// </summary>
        internal IDRS.CBlankPageDetection* m_pUnmanagedObject;
    }
}
