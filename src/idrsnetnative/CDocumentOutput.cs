using System;


using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace IDRSNET
{
    unsafe public partial class CDocumentOutput : CObjIdrs, IDisposable
    {
        void FinaliseImpl()
        {
            Finalise();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] bool bDisposing )
        {
            if( bDisposing )
            {
                Finalise();
            }
            else
            {
                Finalise();
            }
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///  Native object. 
        /// </summary>
        internal IDRS.DOCUMENT_OUTPUT.CDocumentOutput* m_pUnmanagedObject;

        // Native object. 
        internal CFontDataProviderCallbackHelper* m_pFontDataProviderHelper;
    }
}
