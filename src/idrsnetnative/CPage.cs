using System;

using System.Runtime.InteropServices;

namespace IDRSNET
{
    unsafe public partial class CPage : CObjIdrs, IDisposable
    {
        public void LoadSourceImage( String strFileName, [MarshalAs( UnmanagedType.U1 )] bool bClearZones )
        {
            LoadSourceImage( strFileName, bClearZones, 0 );
            GC.KeepAlive( this );
        }

        byte ConvertFileFormat( ZoneFileFormatVersion zffFileFormatVersion )
        {
            byte uiVersion = 6;

            switch( zffFileFormatVersion )
            {
                case ZoneFileFormatVersion.ZoneFileFormatVersion6:
                {
                    uiVersion = 6;
                    break;
                }

                case ZoneFileFormatVersion.ZoneFileFormatVersion7:
                {
                    uiVersion = 7;
                    break;
                }

                default:
                {
                    break;
                }
            }

            return uiVersion;
        }

        /// <summary>
        ///  Disposes the object. 
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        public enum ZoneFileFormatVersion
        {
            ZoneFileFormatVersion7 = 1,
            ZoneFileFormatVersion6 = 0
        }

        // Native object. 
        internal IDRS.CPage* m_pUnmanagedPage;
    }
}
