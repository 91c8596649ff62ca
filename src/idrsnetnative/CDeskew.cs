using System;


namespace IDRSNET
{
    unsafe public partial class CDeskew : IDisposable
    {
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///  Native object. 
        /// </summary>
        internal IDRS.CDeskew* m_pDeskew;
    }
}
