/*
 * Owns a native fast-reader object through a pointer and deletes it with IDRS.Native.Delete on
 * disposal, whatever the disposing flag, then suppresses finalization.
 */
using System;

namespace IDRSNET
{
    public partial class CFastReader : System.IDisposable
    {
        protected virtual unsafe void Dispose(bool disposing)
        {
            IDRS.Native.Delete(ref m_pUnmanagedObject);
        }

        #region IDisposable
        ///<summary>
        ///Release unmanaged resources 
        ///</summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        internal unsafe IDRS.CFastReader* m_pUnmanagedObject;
    }
}
