/*
 * Owns a native CRecognitionZone through an internal pointer. Dispose deletes it regardless of
 * bDisposing and suppresses finalization.
 */
using System;


namespace IDRSNET
{
    unsafe public partial class CRecognitionZone : IDisposable
    { 
        protected virtual void Dispose( bool bDisposing )
        {
            IDRS.Native.Delete( ref m_pUnmanagedRecognitionZone );
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        // Native object. 
        internal IDRS.CRecognitionZone* m_pUnmanagedRecognitionZone;
    }
}
