/*
 * Owns a native document output page through an internal pointer. Dispose deletes it regardless of
 * bDisposing and suppresses finalization.
 */
using System;



namespace IDRSNET
{
    unsafe public partial class CDocumentOutputPage : IDisposable
    {
        protected virtual void Dispose( bool bDisposing )
        {
            IDRS.Native.Delete( ref m_pDocOutputPage );
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///  Native object. 
        /// </summary>
        internal IDRS.DOCUMENT_OUTPUT.CDocumentOutputPage* m_pDocOutputPage;
    }
}
