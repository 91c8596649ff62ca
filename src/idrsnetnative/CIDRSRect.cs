/*
 * Holds a rectangle as four signed edges: top, left, bottom and right. It can be filled from
 * unsigned values, signed values, a native rectangle or zeros, and no ordering between opposite
 * edges is checked. The edges are read-only through properties and change only through op_Assign,
 * which copies another rectangle's edges. Equality needs the same runtime type and all four edges
 * equal.
 */
namespace IDRSNET
{
    /// <summary>
    ///  This class defines an IDRS rectangle. The engine works with absolute pixel coordinates only.
    /// </summary>
    public class CIDRSRect
    {
        /// <summary>
        ///  Constructor. 
        /// </summary>
        public CIDRSRect( uint uiTop, uint uiLeft, uint uiBottom, uint uiRight )
        {
            // Each unsigned edge is cast to int. Under unchecked arithmetic, values above
            // int.MaxValue wrap to negative, so 4294967295 is stored as -1.
            m_iTop = (int)uiTop;
            m_iLeft = (int)uiLeft;
            m_iBottom = (int)uiBottom;
            m_iRight = (int)uiRight;
        }

        /// <summary>
        ///  Constructor. 
        /// </summary>
        public CIDRSRect( System.Int32 iTop, System.Int32 iLeft, System.Int32 iBottom, System.Int32 iRight )
        {
            m_iTop = iTop;
            m_iLeft = iLeft;
            m_iBottom = iBottom;
            m_iRight = iRight;
        }

        /// <summary>
        ///  Copies a native rectangle. 
        /// </summary>
        internal unsafe CIDRSRect( IDRS.IDRS_RECT* pRect )
        {
            m_iTop = pRect->Top;
            m_iLeft = pRect->Left;
            m_iBottom = pRect->Bottom;
            m_iRight = pRect->Right;
        }

        /// <summary>
        ///  Constructor. 
        /// </summary>
        public CIDRSRect()
        {
            m_iTop = 0;
            m_iLeft = 0;
            m_iBottom = 0;
            m_iRight = 0;
        }

        /// <summary>
        /// Copies the four edges and returns this; passing the same instance skips the copy.
        /// </summary>
        public CIDRSRect op_Assign( CIDRSRect argRectToAssign )
        {
            if( this != argRectToAssign )
            {
                m_iTop = argRectToAssign.m_iTop;
                m_iLeft = argRectToAssign.m_iLeft;
                m_iBottom = argRectToAssign.m_iBottom;
                m_iRight = argRectToAssign.m_iRight;
            }

            return this;
        }

        public override bool Equals( object argOther )
        {
            if( ( argOther != null ) && ( this.GetType() == argOther.GetType() ) )
            {
                CIDRSRect rect = (CIDRSRect)argOther;

                return ( ( m_iTop == rect.m_iTop ) && ( m_iLeft == rect.m_iLeft ) && ( m_iBottom == rect.m_iBottom ) && ( m_iRight == rect.m_iRight ) );
            }

            return false;
        }

        public int Top
        {
            get
            {
                return m_iTop;
            }
        }

        public int Left
        {
            get
            {
                return m_iLeft;
            }
        }

        public int Bottom
        {
            get
            {
                return m_iBottom;
            }
        }

        public int Right
        {
            get
            {
                return m_iRight;
            }
        }

        // Members. 
        private int m_iTop;
        private int m_iLeft;
        private int m_iBottom;
        private int m_iRight;
    }
}
