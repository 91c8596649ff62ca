using System;

namespace IDRSNET
{
    public partial class CImageOptionsJpeg : CImageOptions
    {
        public byte QualityFactor
        {
            get
            {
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
                _SetQualityFactor(value);
                GC.KeepAlive(this);
            }
        }

    }

    public partial class CImageOptionsJpeg2000 : CImageOptions
    {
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
                bool is_file_appended = (GetIsFileAppended() == 1);
                GC.KeepAlive(this);
                return is_file_appended;
            }
            set
            {
                bool is_file_appended = true;
                SetIsFileAppended(value == is_file_appended ? 1 : 0);
                GC.KeepAlive(this);
            }
        }
    }

    public partial class CImageOptionsCustom : CImageOptions
    {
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
