/*
 * Holds an RGB colour as three bytes, which are readable through properties and changed only by
 * op_Assign copying from another instance. Equality compares the exact runtime type and all three
 * channels. The hash packs the channels into one int, so equal colours hash equally.
 */
namespace IDRSNET
{
    /// <summary>
    ///  This class defines an IDRS color (RGB). 
    /// </summary>
    public class CIDRSColor
    {
        /// <summary>
        ///  Constructor. 
        /// </summary>
        public CIDRSColor( byte bRed, byte bGreen, byte bBlue )
        {
            m_bBlue = bBlue;
            m_bGreen = bGreen;
            m_bRed = bRed;
        }

        /// <summary>
        ///  Constructor. 
        /// </summary>
        public CIDRSColor()
        {
            m_bBlue = 0;
            m_bGreen = 0;
            m_bRed = 0;
        }

        public CIDRSColor op_Assign( CIDRSColor argColorToAssign )
        {
            if( this != argColorToAssign )
            {
                m_bBlue = argColorToAssign.m_bBlue;
                m_bGreen = argColorToAssign.m_bGreen;
                m_bRed = argColorToAssign.m_bRed;
            }

            return this;
        }

        public override bool Equals( object argOther )
        {
            // Requires the exact same runtime type, so a derived-class instance never equals a
            // base instance even when every channel matches.
            if( ( argOther != null ) && ( this.GetType() == argOther.GetType() ) )
            {
                CIDRSColor color = (CIDRSColor)argOther;

                return ( ( m_bBlue == color.m_bBlue ) && ( m_bGreen == color.m_bGreen ) && ( m_bRed == color.m_bRed ) );
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Red goes into bits 16 to 23, green into 8 to 15 and blue into 0 to 7. For example
            // (255, 128, 0) gives 16711680 + 32768 + 0 = 16744448. Since the three bytes fill 24
            // distinct bits, two different colours never share a hash.
            return ( m_bRed << 16 ) | ( m_bGreen << 8 ) | m_bBlue;
        }

        public byte Blue
        {
            get
            {
                return m_bBlue;
            }
        }

        public byte Green
        {
            get
            {
                return m_bGreen;
            }
        }

        public byte Red
        {
            get
            {
                return m_bRed;
            }
        }

        // Members. 
        private byte m_bBlue;
        private byte m_bGreen;
        private byte m_bRed;
    }
}
