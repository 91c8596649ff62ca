using System;

using System.Diagnostics.CodeAnalysis;

namespace IDRSNET
{
    unsafe public partial class CCustomAlgorithm : IDisposable
    {
        /// <summary>
        ///  Disposes the object. Do not use the object afterwards. 
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        // Native object. 
        internal IDRS.CCustomAlgorithm* m_pUnmanagedObject;
    }
}
