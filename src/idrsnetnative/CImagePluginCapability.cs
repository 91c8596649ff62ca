/*
 * Wraps a native record that holds a file format, a save flag, a load flag and write-only image
 * options. Each accessor calls a native helper on the owned pointer and keeps the wrapper alive
 * until the call returns. Booleans cross the boundary as integers: the setters send 1 or 0, and
 * the getters return true only for exactly 1.
 */
using System;

using System.Runtime.InteropServices;

namespace IDRSNET
{
    unsafe public partial class CImagePluginCapability : IDisposable
    {
        public CImagePluginCapability()
        {
            m_pImagePluginCapability = IDRS.Native.New<IDRS.CImagePluginCapability>();
        }

        public FileFormat Format
        {
            get
            {
                FileFormat ffFormat = (FileFormat)Module1.CImagePluginCapability_get_Format( m_pImagePluginCapability );
                GC.KeepAlive( this );
                return ffFormat;
            }

            set
            {
                // Casts the managed FileFormat straight to the native enum, so the two must use
                // the same numbering.
                Module1.CImagePluginCapability_set_Format( m_pImagePluginCapability, (IDRS.CImageFileFormat.FileFormat)value );
                GC.KeepAlive( this );
            }
        }

        public bool CanSave
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get
            {
                // Any native value other than 1, including 2 or -1, reads as false.
                bool bSaveFlag = ( Module1.CImagePluginCapability_get_CanSave( m_pImagePluginCapability ) == 1 );
                GC.KeepAlive( this );
                return bSaveFlag;
            }

            [param: MarshalAs( UnmanagedType.U1 )]
            set
            {
                Module1.CImagePluginCapability_set_CanSave( m_pImagePluginCapability, value ? 1 : 0 );
                GC.KeepAlive( this );
            }
        }

        public bool CanLoad
        {
            [return: MarshalAs( UnmanagedType.U1 )]
            get
            {
                bool bLoadFlag = ( Module1.CImagePluginCapability_get_CanLoad( m_pImagePluginCapability ) == 1 );
                GC.KeepAlive( this );
                return bLoadFlag;
            }

            [param: MarshalAs( UnmanagedType.U1 )]
            set
            {
                Module1.CImagePluginCapability_set_CanLoad( m_pImagePluginCapability, value ? 1 : 0 );
                GC.KeepAlive( this );
            }
        }

        public CImageOptions ImageOptions
        {
            set
            {
                // Only the options object's native pointer is passed on. A null value throws
                // NullReferenceException when its field is read.
                Module1.CImagePluginCapability_set_ImageOptions( m_pImagePluginCapability, value.m_objImageOptions );
                GC.KeepAlive( this );
            }
        }

        protected virtual void Dispose( bool bDisposing )
        {
            // Deletes the native record; the accessors must not be used after this.
            IDRS.Native.Delete( ref m_pImagePluginCapability );
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///  Native object. 
        /// </summary>
        internal IDRS.CImagePluginCapability* m_pImagePluginCapability;
    }
}
