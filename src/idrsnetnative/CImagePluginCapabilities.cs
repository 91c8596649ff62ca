using System;


namespace IDRSNET
{
    unsafe public partial class CImagePluginCapabilities : IDisposable
    {
        /// <summary>
        ///  Get the number of image file formats supported by the plug-in.
        /// </summary>
        public uint Count
        {
            get
            {
                return Module1.CImagePluginCapabilities_get_Count( m_pImagePluginCapabilities );
            }
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///  Native object. 
        /// </summary>
        internal IDRS.CImagePluginCapabilities* m_pImagePluginCapabilities;
    }
}
