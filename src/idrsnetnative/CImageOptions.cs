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

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        internal FileFormat m_FileFormat;

        internal IDRS.CImageOptions* m_objImageOptions;
    }
}
