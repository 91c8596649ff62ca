using System;


namespace IDRSNET
{
    unsafe public partial class CRecognitionZone : IDisposable
    { 
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        // Native object. 
        internal IDRS.CRecognitionZone* m_pUnmanagedRecognitionZone;
    }
}
