/*
 * Wraps a native document output object bound to a CIDRS engine, together with a pointer to a
 * native helper struct for the font data provider callback. Dispose runs Finalise, which deletes
 * the document output object first and the helper second. Both branches of the bDisposing check do
 * the same thing, so teardown is the same whichever path calls it.
 */
using System;


using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace IDRSNET
{
    /// <summary>
    ///  Native helper that hands the font data provider callback to the engine. 
    /// </summary>
    internal struct CFontDataProviderCallbackHelper
    {
    }

    unsafe public partial class CDocumentOutput : CObjIdrs, IDisposable
    {
        public CDocumentOutput( CIDRS argIdrs ) : base( argIdrs )
        {
        }

        void Finalise()
        {
            IDRS.Native.Delete( ref m_pUnmanagedObject );
            IDRS.Native.Delete( ref m_pFontDataProviderHelper );
        }

        /// <summary>
        /// Forwards to Finalise and adds no work of its own.
        /// </summary>
        void FinaliseImpl()
        {
            Finalise();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] bool bDisposing )
        {
            // Either branch frees both native pointers, so the result does not depend on the flag.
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
