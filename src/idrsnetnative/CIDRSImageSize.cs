/*
 * Holds an image's pixel width, pixel height, byte width and total byte size as four unsigned
 * values, set only by the constructors or by op_Assign. The parameterless constructor gives all
 * zeros. Equality needs the same runtime type and all four fields equal.
 */
namespace IDRSNET
{
    public class CIDRSImageSize
    {
        /// <summary>
        /// No check ties the values together; ByteWidth and ImageSize are stored as given, not
        /// derived from width and height.
        /// </summary>
        public CIDRSImageSize( uint iWidth, uint iHeight, uint iByteWidth, uint iImageSize )
        {
            m_uiWidth = iWidth;
            m_uiHeight = iHeight;
            m_uiByteWidth = iByteWidth;
            m_uiImageSize = iImageSize;
        }

        public CIDRSImageSize()
        {
            m_uiWidth = 0;
            m_uiHeight = 0;
            m_uiByteWidth = 0;
            m_uiImageSize = 0;
        }

        /// <summary>
        /// Copies all four fields from the argument and returns this. Passing the same instance
        /// skips the copy. A null argument throws NullReferenceException when its fields are read.
        /// </summary>
        public CIDRSImageSize op_Assign( CIDRSImageSize argImageSizeToAssign )
        {
            if( this != argImageSizeToAssign )
            {
                m_uiWidth = argImageSizeToAssign.m_uiWidth;
                m_uiHeight = argImageSizeToAssign.m_uiHeight;
                m_uiByteWidth = argImageSizeToAssign.m_uiByteWidth;
                m_uiImageSize = argImageSizeToAssign.m_uiImageSize;
            }

            return this;
        }

        public override bool Equals( object argOther )
        {
            if( ( argOther != null ) && ( this.GetType() == argOther.GetType() ) )
            {
                CIDRSImageSize dimsSize = (CIDRSImageSize)argOther;

                return ( ( m_uiWidth == dimsSize.m_uiWidth ) && ( m_uiHeight == dimsSize.m_uiHeight ) && ( m_uiByteWidth == dimsSize.m_uiByteWidth ) && ( m_uiImageSize == dimsSize.m_uiImageSize ) );
            }

            return false;
        }

        public uint Width
        {
            get
            {
                return m_uiWidth;
            }
        }

        public uint Height
        {
            get
            {
                return m_uiHeight;
            }
        }

        public uint ByteWidth
        {
            get
            {
                return m_uiByteWidth;
            }
        }

        public uint ImageSize
        {
            get
            {
                return m_uiImageSize;
            }
        }

        /// <summary>
        /// Resets all four fields to zero, matching the parameterless constructor.
        /// </summary>
        void Init()
        {
            m_uiWidth = 0;
            m_uiHeight = 0;
            m_uiByteWidth = 0;
            m_uiImageSize = 0;
        }

        private uint m_uiWidth;
        private uint m_uiHeight;
        private uint m_uiByteWidth;
        private uint m_uiImageSize;
    }
}
