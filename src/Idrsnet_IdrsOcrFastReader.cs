using System;

namespace IDRSNET
{
    public partial class CFastReader : System.IDisposable
    {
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
