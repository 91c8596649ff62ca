/*
 * Wraps a native page bound to a CIDRS engine. LoadSourceImage reads one page of an image file
 * into a temporary CImage on the same engine and hands its native image to the page, optionally
 * clearing zones. The temporary wrapper is disposed afterwards. ConvertFileFormat maps the zone
 * file format enum to a version byte.
 */
using System;

using System.Runtime.InteropServices;

namespace IDRSNET
{
    unsafe public partial class CPage : CObjIdrs, IDisposable
    {
        /// <summary>
        ///  Creates an empty page. 
        /// </summary>
        public CPage( CIDRS argIdrs ) : base( argIdrs )
        {
            m_pUnmanagedPage = IDRS.Native.New<IDRS.CPage>();
        }

        /// <summary>
        ///  Loads a page of an image file as the source image of the page. 
        /// </summary>
        public void LoadSourceImage( String strFileName, [MarshalAs( UnmanagedType.U1 )] bool bClearZones, uint uiPageIndex )
        {
            using( CImage objImage = new CImage( Handle ) )
            {
                objImage.Load( strFileName, uiPageIndex );
                // SetSourceImage runs inside the using block, while the temporary native image
                // still exists. The temporary image is disposed when the block ends.
                IDRS.CPage.SetSourceImage( m_pUnmanagedPage, objImage.m_pImage, bClearZones );
            }

            GC.KeepAlive( this );
        }

        public void LoadSourceImage( String strFileName, [MarshalAs( UnmanagedType.U1 )] bool bClearZones )
        {
            LoadSourceImage( strFileName, bClearZones, 0 );
            GC.KeepAlive( this );
        }

        byte ConvertFileFormat( ZoneFileFormatVersion zffFileFormatVersion )
        {
            // The result defaults to 6, so any value outside the two named members, such as
            // (ZoneFileFormatVersion)5, maps to version 6.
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

        protected virtual void Dispose( bool bDisposing )
        {
            IDRS.CPage.Delete( ref m_pUnmanagedPage );
        }

        /// <summary>
        ///  Disposes the object. 
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Version 6 is 0 and version 7 is 1, so default(ZoneFileFormatVersion) means version 6.
        /// </summary>
        public enum ZoneFileFormatVersion
        {
            ZoneFileFormatVersion7 = 1,
            ZoneFileFormatVersion6 = 0
        }

        // Native object. 
        internal IDRS.CPage* m_pUnmanagedPage;
    }
}
