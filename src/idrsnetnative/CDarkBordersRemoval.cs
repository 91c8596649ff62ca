using System;

using System.Runtime.InteropServices;

namespace IDRSNET
{
    unsafe public partial class CDarkBordersRemoval : IDisposable
    {
        /// <summary>
        /// Overload of RemoveDarkBorders with less parameters. 
        /// </summary>
        public void RemoveDarkBorders( CImage argImageTarget, CImage argImageSource, [MarshalAs( UnmanagedType.U1 )] bool bCropDarkBorders )
        {
            RemoveDarkBorders( argImageTarget, argImageSource, bCropDarkBorders, (byte)122, (byte)122, (byte)30 );
            GC.KeepAlive( this );
            GC.KeepAlive( argImageSource );
            GC.KeepAlive( argImageTarget );
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///  Native object. 
        /// </summary>
        internal IDRS.CDarkBordersRemoval* m_pUnmanagedObject;
    }
}
