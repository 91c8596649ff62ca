/*
 * Wraps the bounding rectangle of a document column, built from native column data, from another
 * rectangle or as a default. Equals and op_Assign work on that rectangle alone.
 */
namespace IDRSNET
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public class CIDRSDocColumn
    {
        private CIDRSRect m_objCoordinates;

        /// <summary>
        /// Reads the rectangle by reinterpreting the native column pointer as an IDRS_RECT pointer;
        /// a null pointer gives a default rectangle instead.
        /// </summary>
        internal unsafe CIDRSDocColumn(IDRS.IDRS_DOC_COLUMN* pUnmanaged)
        {
            if (pUnmanaged != null)
            {
                m_objCoordinates = new CIDRSRect((IDRS.IDRS_RECT*)pUnmanaged);
            }
            else
            {
                m_objCoordinates = new CIDRSRect();
            }
        }



        public CIDRSDocColumn(CIDRSRect argRect)
        {
            m_objCoordinates = new CIDRSRect(argRect.Top, argRect.Left, argRect.Bottom, argRect.Right);
        }



        public CIDRSDocColumn()
        {
            m_objCoordinates = new CIDRSRect();
        }



        [SpecialName]
        public CIDRSDocColumn op_Assign(CIDRSDocColumn argColumnToAssign)
        {
            // Uses value equality, not a reference check: when the coordinates already match, the
            // copy is skipped. A null argument makes Equals return false, and the next line then
            // throws NullReferenceException.
            if (!Equals(argColumnToAssign))
            {
                CIDRSRect rect = argColumnToAssign.m_objCoordinates;
                m_objCoordinates = new CIDRSRect(rect.Top, rect.Left, rect.Bottom, rect.Right);
            }

            return this;
        }



        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean Equals(Object argOther)
        {
            if ((argOther != null) 
            && (GetType() == argOther.GetType()))
            {
                CIDRSDocColumn column = (CIDRSDocColumn)argOther;
                return m_objCoordinates.Equals(column.m_objCoordinates);
            }

            return false;
        }



        public CIDRSRect Coordinates
        {
            get
            {
                return m_objCoordinates;
            }
        }



        /// <summary>
        /// Resets the rectangle to a default one.
        /// </summary>
        private void Init()
        {
            m_objCoordinates = new CIDRSRect();
        }
    }
}
