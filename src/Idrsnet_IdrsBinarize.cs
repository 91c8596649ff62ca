/*
 * Holds a private pointer to a native binarization object and deletes it through
 * IDRS.Native.Delete when disposed, whatever the disposing flag.
 */
using System;

namespace IDRSNET
{
    public partial class CBinarize : IDisposable
    {
        #region Implementation of IDisposable

        protected virtual unsafe void Dispose(bool disposing)
        {
            IDRS.Native.Delete(ref m_pBinarize);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
        private unsafe IDRS.CBinarize* m_pBinarize;
    }
}
