/*
 * Owns the native engine object that the other wrappers keep as their Handle. Explicit disposal
 * first calls the native Release on the engine and then deletes the object. With bDisposing false,
 * only the delete runs and Release is skipped.
 */
using System;

using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace IDRSNET
{
    unsafe public partial class CIDRS : IDisposable
    {
        /// <summary>
        ///  Creates the native engine. 
        /// </summary>
        public CIDRS()
        {
            m_pCIDRS = IDRS.Native.New<IDRS.CIDRS>();
        }

        void Finalise()
        {
            // Release is skipped when the pointer is already null, so a repeated Finalise only
            // reaches Delete.
            if( m_pCIDRS != null )
            {
                IDRS.CIDRS.Release( m_pCIDRS );
            }

            Delete();
        }

        void Delete()
        {
            IDRS.Native.Delete( ref m_pCIDRS );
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
                Delete();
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
        internal IDRS.CIDRS* m_pCIDRS;
    }
}
