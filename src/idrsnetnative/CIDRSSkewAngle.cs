/*
 * Holds a skew angle as a double together with an integer X, Y point, read through properties and
 * overwritten only by op_Assign. Equality needs the same runtime type and compares the angle with
 * exact double equality. Angles that differ only by rounding are therefore unequal, and an
 * instance whose angle is NaN is not even equal to itself.
 */
using System;

namespace IDRSNET
{
    public class CIDRSSkewAngle
    {
        public CIDRSSkewAngle( double dAngle, Int32 iX, Int32 iY )
        {
            m_dAngle = dAngle;
            m_iX = iX;
            m_iY = iY;
        }

        public CIDRSSkewAngle()
        {
            m_dAngle = 0;
            m_iX = 0;
            m_iY = 0;
        }

        /// <summary>
        /// Copies the angle and point from the argument and returns this, so assignments can be
        /// chained.
        /// </summary>
        public CIDRSSkewAngle op_Assign( CIDRSSkewAngle argSkewAngleToAssign )
        {
            if( this != argSkewAngleToAssign )
            {
                m_dAngle = argSkewAngleToAssign.m_dAngle;
                m_iX = argSkewAngleToAssign.m_iX;
                m_iY = argSkewAngleToAssign.m_iY;
            }

            return this;
        }

        public override bool Equals( object argOther )
        {
            if( ( argOther != null ) && ( this.GetType() == argOther.GetType() ) )
            {
                CIDRSSkewAngle SkewAngle = (CIDRSSkewAngle)argOther;

                return ( ( m_dAngle == SkewAngle.m_dAngle ) && ( m_iX == SkewAngle.m_iX ) && ( m_iY == SkewAngle.m_iY ) );
            }

            return false;
        }

        public Double Angle
        {
            get
            {
                return m_dAngle;
            }
        }

        public Int32 X
        {
            get
            {
                return m_iX;
            }
        }

        public Int32 Y
        {
            get
            {
                return m_iY;
            }
        }


        /// <summary>
        /// Zeroes the angle and point, as the parameterless constructor does.
        /// </summary>
        void Init()
        {
            m_dAngle = 0;
            m_iX = 0;
            m_iY = 0;
        }

        // Members. 
        private double m_dAngle;
        private Int32 m_iX;
        private Int32 m_iY;
    }
}
