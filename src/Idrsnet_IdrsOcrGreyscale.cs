using System;

namespace IDRSNET
{
    public partial class CGreyscale : System.IDisposable
    {
        #region Implementation of IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
        internal unsafe IDRS.CGreyscale* m_pUnmanagedObject;
    }
}
