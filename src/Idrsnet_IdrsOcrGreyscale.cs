/*
 * Owns a native greyscale object and deletes it through IDRS.Native.Delete when disposed, whatever
 * the disposing flag.
 */
using System;

namespace IDRSNET
{
    public partial class CGreyscale : System.IDisposable
    {
        #region Implementation of IDisposable

        protected virtual unsafe void Dispose(bool disposing)
        {
            IDRS.Native.Delete(ref m_pUnmanagedObject);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
        internal unsafe IDRS.CGreyscale* m_pUnmanagedObject;
    }
}
