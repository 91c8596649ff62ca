using System;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    /// <summary>
    /// Supplies  information on paragraph tabulation (paragraphs can contain multiple tabulations)
    /// Tabulation defines the indentation of text in a paragraph.
    /// Left Indent: first element for tabCount == 1;
    /// Right Indent: last element for multiple tabs (tabCount > 1) [2nd element for tabCount == 2];
    /// Special Indent: Rest;
    /// All elements are measured in hundredths of a millimetre (ie. 1/100 mms.)
    /// </summary>
    public class CIDRSDocParagraphTabulation
    {
        /// <summary>
        /// Offset from the left indent in hundredths of a millimetre; for example, 2540 places the
        /// stop 25.4 mm in.
        /// </summary>
        private int m_iStopValue;
        /// <summary>
        /// No property exposes this value, but Equals compares it and op_Assign copies it, so two
        /// tabs with the same visible values can still be unequal.
        /// </summary>
        private int m_iReserved;
        /// <summary>
        /// 0 Left, 1 Center, 2 Right. The value is stored as given, and values outside that range
        /// are not rejected.
        /// </summary>
        private byte m_bAlign;
        private byte m_bTabLeader;
      
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iStopValue">Offset From the left indent (1/100 mms).</param>
        /// <param name="iReserved">For internal usage of IDRS.</param>
        /// <param name="bAlign"> Alignment ( 0 Left, 1 Center, 2 Right).</param>
        /// <param name="bTabLeader">Tabulation leader.(how the text between two tabs is filled)</param>
        public CIDRSDocParagraphTabulation(int iStopValue, int iReserved, byte bAlign, byte bTabLeader)
        {
            // All four values are stored unchanged; there is no unit conversion or validation.
            m_iStopValue = iStopValue;
            m_iReserved = iReserved;
            m_bAlign = bAlign;
            m_bTabLeader = bTabLeader;

        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CIDRSDocParagraphTabulation()
        {
            m_iStopValue = 0;
            m_iReserved = 0;
            m_bAlign = 0;
            m_bTabLeader = 0;
        }

        /// <summary>
        /// Assignment Operator.
        /// </summary>
        /// <param name="argParaToAssign">Paragraph to assign</param>
        /// <returns>The reference to this object</returns>
        public CIDRSDocParagraphTabulation op_Assign(CIDRSDocParagraphTabulation argParaToAssign)
        {
            // This is a reference comparison, since the class defines no operator overloads.
            // Self-assignment skips the copy and still returns this.
            if (this != argParaToAssign)
            {
                m_iStopValue = argParaToAssign.m_iStopValue;
                m_iReserved = argParaToAssign.m_iReserved;
                m_bAlign = argParaToAssign.m_bAlign;
                m_bTabLeader = argParaToAssign.m_bTabLeader;
            }
            return this;
        }

        /// <summary>
        /// Comparison Operator
        /// </summary>
        /// <param name="argOther">Object to comare</param>
        /// <returns>Whether the objecy is equal to the current object or not</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object argOther)
        {
            if (argOther == null)
            {
                return false;
            }
            else
            {
                // The runtime types must match exactly, so a derived instance never equals a base
                // instance even when all fields match.
                if (GetType() != argOther.GetType())
                {
                    return false;
                }
                else
                {
                    var xOther = (CIDRSDocParagraphTabulation)argOther;
                    // All four fields, including the reserved one, must match for equality.
                    if ((m_iStopValue == xOther.m_iStopValue) &&
                    (m_iReserved == xOther.m_iReserved) &&
                    (m_bAlign == xOther.m_bAlign) &&
                    (m_bTabLeader == xOther.m_bTabLeader))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Offset From the left indent (1/100 mms).
        /// </summary>
        public int StopValue
        {
            get
            {
                return m_iStopValue;
            }
        }
        /// <summary>
        /// Alignment ( 0 Left, 1 Center, 2 Right).
        /// </summary>
        public byte AlignType
        {
            get
            {
                return m_bAlign;
            }
        }
        /// <summary>
        /// Tabulation leader. (how the text between two tabs is filled)
        /// </summary>
        public byte TabLeader
        {
            get
            {
                return m_bTabLeader;
            }
        }
        
        /// <summary>
        /// Initialize the format information
        /// </summary>
        private void Init()
        {
           m_iStopValue = 0;
           m_iReserved = 0;
           m_bAlign = 0;
           m_bTabLeader = 0;
        }
    }
}
