/*
 * Holds three signed integers, X0, X1 and Y, each with a public getter and setter, so an instance
 * can be changed in place. No relation between X0 and X1 is enforced. Equality needs the same
 * runtime type and all three values equal.
 */
using System;

namespace IDRSNET
{
    /// <summary>
    ///  This class defines an IDRS vector. The engine works with absolute pixel coordinates only.
    /// </summary>
    public class CIDRSVector
    {
        /// <summary>
        ///  Constructor. 
        /// </summary>
        public CIDRSVector( Int32 iX0, Int32 iX1, Int32 iY )
        {
            m_iX0 = iX0;
            m_iX1 = iX1;
            m_iY = iY;
        }

        public CIDRSVector()
        {
            m_iX0 = 0;
            m_iX1 = 0;
            m_iY = 0;
        }

        /// <summary>
        /// Copies all three values from the argument and returns this. The reference check skips
        /// copying onto itself, and a null argument throws when its fields are read.
        /// </summary>
        public CIDRSVector op_Assign( CIDRSVector argVectorToAssign )
        {
            if( this != argVectorToAssign )
            {
                m_iX0 = argVectorToAssign.m_iX0;
                m_iX1 = argVectorToAssign.m_iX1;
                m_iY = argVectorToAssign.m_iY;
            }

            return this;
        }

        public Int32 X0
        {
            get
            {
                return m_iX0;
            }

            set
            {
                m_iX0 = value;
            }
        }

        public Int32 X1
        {
            get
            {
                return m_iX1;
            }

            set
            {
                m_iX1 = value;
            }
        }

        public Int32 Y
        {
            get
            {
                return m_iY;
            }

            set
            {
                m_iY = value;
            }
        }

        /// <summary>
        /// Compares with GetType rather than an is-check, so an instance of a subclass is never
        /// equal to a plain CIDRSVector.
        /// </summary>
        public override bool Equals( object argOther )
        {
            if( ( argOther != null ) && ( this.GetType() == argOther.GetType() ) )
            {
                CIDRSVector vector = (CIDRSVector)argOther;

                return ( ( m_iX0 == vector.m_iX0 ) && ( m_iX1 == vector.m_iX1 ) && ( m_iY == vector.m_iY ) );
            }

            return false;
        }

        // Members. 
        private Int32 m_iX0;
        private Int32 m_iX1;
        private Int32 m_iY;
    }
}
