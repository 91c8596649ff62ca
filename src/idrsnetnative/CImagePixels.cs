using System;

using System.Runtime.InteropServices;

namespace IDRSNET
{
    /// <summary>
    ///  This class holds a colour image pixel buffer, with or without an alha channel.
    /// </summary>
    unsafe public partial class CImagePixels : IDisposable
    {
        #region Construction and destruction. 

        /// <summary>
        ///  Constructs a new image pixels buffer. This buffer is emply. 
        /// </summary>
        public CImagePixels()
        {
            // Both pointers are null until a native buffer is attached, so ColorMode is only
            // meaningful after that.
            m_pImagePixels = null;
            m_pUnmanagedDataCopy = null;
        }

        /// <summary>
        /// Frees the native pixel object and the unmanaged data copy. Either pointer may still be
        /// null.
        /// </summary>
        void Finalise()
        {
            IDRS.Native.Delete( ref m_pImagePixels );
            IDRS.Native.Delete( ref m_pUnmanagedDataCopy );
        }

        void FinaliseImpl()
        {
            Finalise();
        }

        /// <summary>
        ///  Disposes the object. Do not use the object afterwards. 
        /// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] bool bDisposing )
        {
            // Both branches run the same cleanup, so both buffers are freed on either path.
            if( bDisposing )
            {
                Finalise();
            }
            else
            {
                Finalise();
            }
        }

        /// <summary>
        ///  Disposes the object. 
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            // Takes the object off the finalization queue after both buffers are freed.
            GC.SuppressFinalize( this );
        }
        #endregion

        #region Properties. 

        /// <summary>
        ///  Gets the color mode of the image pixels. 
        /// </summary>
        public ColorMode ColorMode
        {
            get
            {
                // Reads from m_pImagePixels, which is null right after construction.
                ColorMode cmColorMode = (ColorMode)Module1.CImagePixels_ColorMode_get( m_pImagePixels );
                GC.KeepAlive( this );
                return cmColorMode;
            }
        }
        #endregion

        /// <summary>
        ///  Native object. 
        /// </summary>
        internal IDRS.CImagePixels* m_pImagePixels;
        /// <summary>
        ///  Unmanaged data, copied from the managed data currently held in the array, or copied from the entire image pixels buffer. 
        /// </summary>
        internal byte* m_pUnmanagedDataCopy;
    }
}
