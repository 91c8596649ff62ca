using System;


namespace IDRSNET
{
    unsafe public partial class CDespeckle : IDisposable
    {
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///  Native object. 
        /// </summary>
        internal IDRS.CDespeckle* m_pDespeckle;
    }
}
