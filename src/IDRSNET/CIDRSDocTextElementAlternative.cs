using System.Runtime.InteropServices;

namespace IDRSNET
{
    /// <summary>
    /// Text element alternative.
    /// </summary>
    public class CIDRSDocTextElementAlternative
    {
        private string m_strText;
        private byte m_bConfidenceLevel;
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="strText">Text of the text element.</param>
        /// <param name="bConfidenceLevel">Confidence of the assignment of the alternative.</param>
        public CIDRSDocTextElementAlternative(string strText, byte bConfidenceLevel)
        {
            // The text is stored as given; null is not replaced with an empty string.
            m_strText = strText;
            m_bConfidenceLevel =  bConfidenceLevel;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CIDRSDocTextElementAlternative()
        {
            // The defaults are empty text and confidence 0.
            m_strText = ""; 
            m_bConfidenceLevel = 0;
        }

        /// <summary>
        /// Assignment Operator.
        /// </summary>
        /// <param name="argAltToAssign">The text element alternative to assign</param>
        /// <returns>The reference to this object</returns>
        public CIDRSDocTextElementAlternative op_Assign(CIDRSDocTextElementAlternative argAltToAssign)
        {
            // This is a reference comparison; self-assignment leaves the fields untouched.
            if (this != argAltToAssign)
            {
                m_strText = argAltToAssign.m_strText;
                m_bConfidenceLevel = argAltToAssign.m_bConfidenceLevel;
            }
            return this;
        }

        /// <summary>
        /// Comparison Operator
        /// </summary>
        /// <param name="argOther">Object to compare</param>
        /// <returns>Whether the object is equal to the current object or not</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object argOther)
        {
            if (argOther == null)
            {
                return false;
            }
            else
            {
                // The runtime types must match exactly; a derived instance never equals a base
                // instance.
                if (GetType() != argOther.GetType())
                {
                    return false;
                }
                else
                {
                    var xOther = (CIDRSDocTextElementAlternative)argOther;
                    // String == compares content ordinally, and two null texts are equal. Both
                    // text and confidence must match.
                    if ((m_strText == xOther.m_strText) &&
                    (m_bConfidenceLevel == xOther.m_bConfidenceLevel))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Text of the text element.
        /// </summary>
        public string Text
        {
            get
            {
                return m_strText;
            }
        }
        /// <summary>
        /// Confidence of the assignment of the alternative.
        /// </summary>
        public byte ConfidenceLevel
        {
            get
            {
                return m_bConfidenceLevel;
            }
        }
        
        /// <summary>
        /// Initialize the format information
        /// </summary>
        private void Init()
        {
            m_strText = ""; 
            m_bConfidenceLevel = 0;
        }
    };
}
