using System;


namespace IDRSNET
{
    unsafe public partial class CAdvancedBinarize : CObjIdrs, IDisposable
    {
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///  Native object. 
        /// </summary>
        private IDRS.CAdvancedBinarize* m_pAdvancedBinarize;
    }
}
