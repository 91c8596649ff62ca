using System;

using System.Diagnostics.CodeAnalysis;

namespace IDRSNET
{
    unsafe public partial class CCustomAlgorithm : IDisposable
    {
        protected virtual void Dispose( bool bDisposing )
        {
            // The native algorithm object is freed whether or not bDisposing is set.
            IDRS.Native.Delete( ref m_pUnmanagedObject );
        }

        /// <summary>
        ///  Disposes the object. Do not use the object afterwards. 
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            // Takes the object off the finalization queue after the native object is freed.
            GC.SuppressFinalize( this );
        }

        // Native object. 
        internal IDRS.CCustomAlgorithm* m_pUnmanagedObject;
    }
}
