/*
 * Base class for image format option wrappers. Each subclass allocates its native options object
 * into m_objImageOptions, and Dispose deletes it. The file format is kept in m_FileFormat, which
 * this class reaches only through a private Format property.
 */
using System;


namespace IDRSNET
{
    /// <summary>
    ///  Encapsulates the options for a specific image file format. 
    /// </summary>
    unsafe public abstract partial class CImageOptions : IDisposable
    {
        private FileFormat Format
        {
            get
            {
                return m_FileFormat;
            }

            set
            {
                m_FileFormat = value;
            }
        }

        protected virtual void Dispose( bool bDisposing )
        {
            IDRS.Native.Delete( ref m_objImageOptions );
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        internal FileFormat m_FileFormat;

        internal IDRS.CImageOptions* m_objImageOptions;
    }
}
