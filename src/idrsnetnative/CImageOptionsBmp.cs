/*
 * Allocates the native BMP options and stores them, upcast, in the base class pointer. Compression
 * reads and writes the native setting by casting that pointer back to the BMP type. The managed
 * enum is cast straight to and from the native one, so its order (None 0, RLE8 1, RLE4 2,
 * BITFIELDS 3) must match.
 */
using System;


namespace IDRSNET
{
    public class CImageOptionsBmp : CImageOptions
    {
        unsafe public CImageOptionsBmp()
        {
            m_objImageOptions = (IDRS.CImageOptions*)IDRS.Native.New<IDRS.CImageOptionsBmp>();
        }

        unsafe public BmpCompression Compression
        {
            get
            {
                BmpCompression bmpcompCompression = (BmpCompression)Module1.CImageOptionsBmp_get_Compression( (IDRS.CImageOptionsBmp*)m_objImageOptions );
                GC.KeepAlive( this );
                return bmpcompCompression;
            }

            set
            {
                Module1.CImageOptionsBmp_set_Compression( (IDRS.CImageOptionsBmp*)m_objImageOptions, (IDRS.CImageOptionsBmp.IDRS_IMAGE_FILE_FORMAT_BMP_COMPRESSION)value );
                GC.KeepAlive( this );
            }
        }

        public enum BmpCompression
        {
            None,
            RLE8,
            RLE4,
            BITFIELDS
        }
    }
}
