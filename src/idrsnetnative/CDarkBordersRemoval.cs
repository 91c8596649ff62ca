using System;

using System.Runtime.InteropServices;

namespace IDRSNET
{
    unsafe public partial class CDarkBordersRemoval : IDisposable
    {
        public CDarkBordersRemoval()
        {
            // The native object exists from construction until Dispose.
            m_pUnmanagedObject = IDRS.Native.New<IDRS.CDarkBordersRemoval>();
        }

        /// <summary>
        ///  Copies the source image into the target without its dark borders: the dark lines along each edge are
        ///  made white, or cut off when bCropDarkBorders. A pixel is dark under bBlackThreshold; a line is dark when
        ///  its share of dark pixels, out of 255, reaches bDarkLineThreshold; a border takes at most
        ///  bMaxBorderPercent of the image. 
        /// </summary>
        public void RemoveDarkBorders( CImage argImageTarget, CImage argImageSource, [MarshalAs( UnmanagedType.U1 )] bool bCropDarkBorders, byte bBlackThreshold, byte bDarkLineThreshold, byte bMaxBorderPercent )
        {
            // Both images are passed as native pointers. The target receives the result and the
            // source is only read.
            IDRS.CDarkBordersRemoval.RemoveDarkBorders( m_pUnmanagedObject, argImageTarget.m_pImage, argImageSource.m_pImage, bCropDarkBorders, bBlackThreshold, bDarkLineThreshold, bMaxBorderPercent );
            // Keeps this wrapper and both images reachable until the native call has returned, so
            // their native objects are not collected while the engine still uses them.
            GC.KeepAlive( this );
            GC.KeepAlive( argImageSource );
            GC.KeepAlive( argImageTarget );
        }

        /// <summary>
        /// Overload of RemoveDarkBorders with less parameters. 
        /// </summary>
        public void RemoveDarkBorders( CImage argImageTarget, CImage argImageSource, [MarshalAs( UnmanagedType.U1 )] bool bCropDarkBorders )
        {
            // Default values: a black threshold of 122, a dark line share of 122 out of 255 (about
            // 48 percent of a line's pixels), and at most 30 percent of the image per border.
            RemoveDarkBorders( argImageTarget, argImageSource, bCropDarkBorders, 122, 122, 30 );
            GC.KeepAlive( this );
            GC.KeepAlive( argImageSource );
            GC.KeepAlive( argImageTarget );
        }

        protected virtual void Dispose( bool bDisposing )
        {
            // The native object is freed whether or not bDisposing is set.
            IDRS.Native.Delete( ref m_pUnmanagedObject );
        }

        public void Dispose()
        {
            Dispose( true );
            // Takes the object off the finalization queue after the native object has been freed.
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///  Native object. 
        /// </summary>
        internal IDRS.CDarkBordersRemoval* m_pUnmanagedObject;
    }
}
