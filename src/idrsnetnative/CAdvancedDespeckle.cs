/*
 * Holds an internal pointer to a native CAdvancedDespeckle object, tied to a CIDRS engine through
 * the base class. Dispose deletes the native object through IDRS.Native.Delete and suppresses
 * finalization.
 */
using System;


namespace IDRSNET
{
    unsafe public partial class CAdvancedDespeckle : CObjIdrs, IDisposable
    {
        public CAdvancedDespeckle( CIDRS argIdrs ) : base( argIdrs )
        {
        }

        protected virtual void Dispose( bool bDisposing )
        {
            IDRS.Native.Delete( ref m_pAdvancedDespeckle );
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///  Native object. 
        /// </summary>
        internal IDRS.CAdvancedDespeckle* m_pAdvancedDespeckle;
    }
}
