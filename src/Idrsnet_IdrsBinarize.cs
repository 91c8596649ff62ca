using System;

namespace IDRSNET
{
    public partial class CBinarize : IDisposable
    {
        #region Implementation of IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
        private unsafe IDRS.CBinarize* m_pBinarize;
    }
}
