/*
 * Holds a pointer to a native CAdvancedBinarize object, tied to a CIDRS engine through the base
 * class. Dispose deletes that native object and takes the wrapper off the finalization queue.
 */
using System;


namespace IDRSNET
{
    unsafe public partial class CAdvancedBinarize : CObjIdrs, IDisposable
    {
        public CAdvancedBinarize( CIDRS argIdrs ) : base( argIdrs )
        {
        }

        protected virtual void Dispose( bool bDisposing )
        {
            IDRS.Native.Delete( ref m_pAdvancedBinarize );
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///  Native object. 
        /// </summary>
        private IDRS.CAdvancedBinarize* m_pAdvancedBinarize;
    }
}
