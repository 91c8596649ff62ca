using System;


namespace IDRSNET
{
    unsafe public partial class CImagePluginCapabilities : IDisposable
    {
        /// <summary>
        ///  Creates an empty list of capabilities.
        /// </summary>
        public CImagePluginCapabilities()
        {
            // Starts empty; Count is 0 until capabilities are added.
            m_pImagePluginCapabilities = IDRS.Native.New<IDRS.CImagePluginCapabilities>();
        }

        /// <summary>
        ///  Get the number of image file formats supported by the plug-in.
        /// </summary>
        public uint Count
        {
            get
            {
                // The number of file formats the native list currently holds.
                return Module1.CImagePluginCapabilities_get_Count( m_pImagePluginCapabilities );
            }
        }

        protected virtual void Dispose( bool bDisposing )
        {
            // The native list is freed whether or not bDisposing is set.
            IDRS.Native.Delete( ref m_pImagePluginCapabilities );
        }

        public void Dispose()
        {
            Dispose( true );
            // Takes the object off the finalization queue after the native list is freed.
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///  Native object. 
        /// </summary>
        internal IDRS.CImagePluginCapabilities* m_pImagePluginCapabilities;
    }
}
