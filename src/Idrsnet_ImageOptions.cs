/*
 * Defines image-format option wrappers for JPEG, JPEG 2000, PNG, TIFF and a custom format. Each
 * constructor allocates the matching native options object and stores it in the shared
 * m_objImageOptions pointer, typed as the base native class. The private accessors cast that
 * pointer back to the concrete native type to reach format-specific fields. Public properties wrap
 * those accessors and call GC.KeepAlive so the wrapper stays reachable during the native access.
 * Enums and booleans are converted to the integers the native fields hold.
 */
using System;

namespace IDRSNET
{
    public partial class CImageOptionsJpeg : CImageOptions
    {
        /// <summary>
        /// The native object is created as the JPEG type and upcast; GetQualityFactor and
        /// _SetQualityFactor rely on that when they cast it back.
        /// </summary>
        public unsafe CImageOptionsJpeg()
        {
            m_objImageOptions = (IDRS.CImageOptions*)IDRS.Native.New<IDRS.CImageOptionsJpeg>();
        }

        private unsafe byte GetQualityFactor()
        {
            return ((IDRS.CImageOptionsJpeg*)m_objImageOptions)->QualityFactor;
        }

        private unsafe void _SetQualityFactor(byte bQualityFactor)
        {
            ((IDRS.CImageOptionsJpeg*)m_objImageOptions)->QualityFactor = bQualityFactor;
        }

        public byte QualityFactor
        {
            get
            {
                // The try/finally runs GC.KeepAlive after the value has been read, and still runs
                // it if the native read throws.
                try
                {
                    return GetQualityFactor();
                }
                finally
                {
                    GC.KeepAlive(this);
                }
            }
            set
            {
                // The byte type already limits the value to 0 to 255; no narrower range is
                // enforced here.
                _SetQualityFactor(value);
                GC.KeepAlive(this);
            }
        }

    }

    public partial class CImageOptionsJpeg2000 : CImageOptions
    {
        public unsafe CImageOptionsJpeg2000()
        {
            // Must be the JPEG 2000 native type, because the TargetSize accessors cast the base
            // pointer back to it.
            m_objImageOptions = (IDRS.CImageOptions*)IDRS.Native.New<IDRS.CImageOptionsJpeg2000>();
        }

        private unsafe uint GetTargetSize()
        {
            return ((IDRS.CImageOptionsJpeg2000*)m_objImageOptions)->TargetSize;
        }

        private unsafe void SetTargetSize(uint uiTargetSize)
        {
            ((IDRS.CImageOptionsJpeg2000*)m_objImageOptions)->TargetSize = uiTargetSize;
        }

        public uint TargetSize
        {
            get
            {
                uint result = GetTargetSize();
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                SetTargetSize(value);
                GC.KeepAlive(this);
            }
        }
    }

    public partial class CImageOptionsPng : CImageOptions
    {
        public unsafe CImageOptionsPng()
        {
            m_objImageOptions = (IDRS.CImageOptions*)IDRS.Native.New<IDRS.CImageOptionsPng>();
        }

        private unsafe PngMode GetPngMode()
        {
            // The native Mode field is an int and is cast to PngMode unchecked, so an unlisted
            // number comes back as an undefined enum value.
            return (PngMode)((IDRS.CImageOptionsPng*)m_objImageOptions)->Mode;
        }

        private unsafe void SetPngMode(PngMode pmMode)
        {
            ((IDRS.CImageOptionsPng*)m_objImageOptions)->Mode = (int)pmMode;
        }

        /// <summary>
        /// The numbers are exactly what the native Mode field stores.
        /// </summary>
        public enum PngMode
        {
            Standard = 0,
            BlackIsTransparent = 1
        };
        
        public PngMode Mode
        {
            get
            {
                PngMode png_mode =  GetPngMode();
                GC.KeepAlive(this);
                return png_mode;
            }
	        set
            {
                SetPngMode(value);
                GC.KeepAlive(this);
            }
        }

    }

    public partial class CImageOptionsTiff : CImageOptions
    {
        public unsafe CImageOptionsTiff()
        {
            // Created as the native TIFF type so that the Compression and IsFileAppended casts
            // below point at the right layout.
            m_objImageOptions = (IDRS.CImageOptions*)IDRS.Native.New<IDRS.CImageOptionsTiff>();
        }

        private unsafe TiffCompression GetCompression()
        {
            // Same unchecked int-to-enum cast as the PNG mode.
            return (TiffCompression)((IDRS.CImageOptionsTiff*)m_objImageOptions)->Compression;
        }

        private unsafe void SetCompression(TiffCompression tcCompression)
        {
            ((IDRS.CImageOptionsTiff*)m_objImageOptions)->Compression = (int)tcCompression;
        }

        private unsafe int GetIsFileAppended()
        {
            return ((IDRS.CImageOptionsTiff*)m_objImageOptions)->IsFileAppended;
        }

        private unsafe void SetIsFileAppended(int iIsFileAppended)
        {
            ((IDRS.CImageOptionsTiff*)m_objImageOptions)->IsFileAppended = iIsFileAppended;
        }

        public enum TiffCompression
        {
            CCITT4 = 0,
            PACKBITS = 1,
            TIFF_JPEG = 2,
            FAX_G4 = 3
        };
        
        public TiffCompression Compression
        {
            get
            {
                TiffCompression compression_type = GetCompression();
                GC.KeepAlive(this);
                return compression_type;
            }
            set
            {
                SetCompression(value);
                GC.KeepAlive(this);
            }
        }

        public bool AppendToExistingFile
        {
            get
            {
                // Only 1 counts as appending; the setter writes 1 or 0 to match.
                bool is_file_appended = (GetIsFileAppended() == 1);
                GC.KeepAlive(this);
                return is_file_appended;
            }
            set
            {
                SetIsFileAppended(value ? 1 : 0);
                GC.KeepAlive(this);
            }
        }
    }

    public partial class CImageOptionsCustom : CImageOptions
    {
        public unsafe CImageOptionsCustom()
        {
            // Allocates the native custom options type; CustomData passes a raw unsigned value
            // through unchanged in both directions.
            m_objImageOptions = (IDRS.CImageOptions*)IDRS.Native.New<IDRS.CImageOptionsCustom>();
        }

        private unsafe uint GetCustomData()
        {
            return ((IDRS.CImageOptionsCustom*)m_objImageOptions)->CustomData;
        }

        private unsafe void SetCustomData(uint uiCustomData)
        {
            ((IDRS.CImageOptionsCustom*)m_objImageOptions)->CustomData = uiCustomData;
        }

        public uint CustomData
        {
            get
            {
                uint data = GetCustomData();
                GC.KeepAlive(this);
                return data;
            }
            set
            {
                SetCustomData(value);
                GC.KeepAlive(this);
            }
        }
    }

    
    class CImageOptionsFactory
    {

    }
}
