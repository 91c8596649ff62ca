using System;


namespace IDRSNET
{
    unsafe public partial class CAdvancedDespeckle : CObjIdrs, IDisposable
    {
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///  Native object. 
        /// </summary>
        internal IDRS.CAdvancedDespeckle* m_pAdvancedDespeckle;
    }
}
