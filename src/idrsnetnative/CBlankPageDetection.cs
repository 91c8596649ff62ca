using System;


namespace IDRSNET
{
    unsafe public partial class CBlankPageDetection : IDisposable
    {
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///  Native object. 
        /// </summary>
        internal IDRS.CBlankPageDetection* m_pUnmanagedObject;
    }
}
