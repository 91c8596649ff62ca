/*
 * Wraps a native polygon pointer whose size is read through Height and Width. The only constructor
 * is private and leaves the pointer null, so instances are created only by code inside the class.
 * Dispose deletes the native object.
 */
using System;

using System.Diagnostics.CodeAnalysis;

namespace IDRSNET
{
    unsafe public partial class CPolygon : IDisposable
    {
        #region Construction and destruction. 

        /// <summary>
        ///  Constructs a new polygon. This polygon is empty. 
        /// </summary>
        private CPolygon()
        {
            m_pPolygon = null;
        }
        #endregion


        public uint Height
        {
            get
            {
                uint PolygonHeight = Module1.CPolygon_Height_get( m_pPolygon );
                // Keeps the wrapper reachable until the native read returns; Width does the same.
                GC.KeepAlive( this );
                return PolygonHeight;
            }
        }

        public uint Width
        {
            get
            {
                uint PolygonWidth = Module1.CPolygon_Width_get( m_pPolygon );
                GC.KeepAlive( this );
                return PolygonWidth;
            }
        }

        protected virtual void Dispose( bool bDisposing )
        {
            IDRS.Native.Delete( ref m_pPolygon );
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///  Native object. 
        /// </summary>
        internal IDRS.CPolygon* m_pPolygon;
    }
}
