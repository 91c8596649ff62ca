using System;



namespace IDRSNET
{
    unsafe public partial class CDocumentOutputPage : IDisposable
    {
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
