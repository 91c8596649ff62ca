/*
 * Lays out the native engine object as an opaque 24-byte sequential struct. Its static methods
 * copy one instance into another and release one through Module1.
 */
using System.Runtime.InteropServices;

namespace IDRS
{
    [StructLayout( LayoutKind.Sequential, Size = 24 )]
    unsafe internal struct CIDRS
    {
        private long m_lData;

        public static void CopyFrom( CIDRS* pTarget, CIDRS* pSource )
        {
            Module1.CIDRS_CopyFrom( pTarget, pSource );
        }

        public static void Release( CIDRS* pTarget )
        {
            Module1.CIDRS_Release( pTarget );
        }
    }
}
