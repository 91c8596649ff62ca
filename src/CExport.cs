/*
 * Wraps a native export object through a pointer and frees it by passing that pointer by reference
 * to IDRS.Native.Delete on disposal.
 */
using System;
using IDRS;
using System.Runtime.CompilerServices;

namespace IDRSNET
{
    public partial class CExport : System.IDisposable
    {
        internal unsafe IDRS.CExport* m_pUnmanagedObject;

        protected virtual unsafe void Dispose(bool disposing)
        {
            IDRS.Native.Delete(ref m_pUnmanagedObject);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
