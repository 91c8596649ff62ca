using System;

using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace IDRSNET
{
    unsafe public partial class CIDRS : IDisposable
    {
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
