using System;


namespace IDRSNET
{
    unsafe public abstract partial class CDocumentOutputParameters : IDisposable
    {
        /// <summary>
        /// Only derived classes can construct it. No native object is created here, so
        /// m_pUnmanagedObject stays null until a subclass sets it.
        /// </summary>
        protected CDocumentOutputParameters()
        {
        }

        protected virtual void Dispose( bool bDisposing )
        {
            // Frees whatever native parameters a subclass attached, on either path.
            IDRS.Native.Delete( ref m_pUnmanagedObject );
        }

        /// <summary>
        ///  This method calls the Dispose method which disposes the object and then removes it from the Finalisation queue. 
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///  Native object. 
        /// </summary>
        internal IDRS.DOCUMENT_OUTPUT.CDocumentOutputParameters* m_pUnmanagedObject;
    }
}
