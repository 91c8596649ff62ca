/*
 * Holds the cells of one recognized table as an ordered list of CIDRSDocCell objects, plus a cell
 * count recorded when the list is filled. The constructor and op_Assign copy the given cell
 * references into a fresh list. Equals compares the recorded counts before comparing cells
 * pairwise in order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace IDRSNET
{
    public class CIDRSDocZoneTable
    {

        // Size information for a table recognized on a document image.

        private int m_iCellCount;
        private List<CIDRSDocCell> m_xCells;

        public CIDRSDocZoneTable(IEnumerable<CIDRSDocCell> argCells )

        {
            m_xCells = new List<CIDRSDocCell>();
            // The cells are enumerated once; a null argCells throws NullReferenceException at
            // GetEnumerator.
            var xargCellEnumerator = argCells.GetEnumerator();
            int iLength = 0;
            if (xargCellEnumerator.MoveNext())
            {
                do
                {
                    ++iLength;
                    m_xCells.Add(xargCellEnumerator.Current);

                } while (xargCellEnumerator.MoveNext());
            }
            // The count is recorded once here; CellCount and Equals read this value rather than
            // the list's Count.
            m_iCellCount = iLength;
        }

        public CIDRSDocZoneTable()
        {
            m_xCells = new List<CIDRSDocCell>();
            m_iCellCount = 0;
        }


        /// <summary>
        /// Copies another table's count and cell references into this one and returns this. Nothing
        /// is copied when the source already Equals this table. A null source throws
        /// NullReferenceException when its fields are read.
        /// </summary>
        public CIDRSDocZoneTable op_Assign(CIDRSDocZoneTable argTableToAssign)
		{
		    // vérification de l'auto-affectation

		    if (!this.Equals(argTableToAssign))
		    {
				m_iCellCount = argTableToAssign.m_iCellCount;
				m_xCells = new List<CIDRSDocCell>();

				var enumerator = argTableToAssign.m_xCells.GetEnumerator();
				if(enumerator.MoveNext())
				{
					do
					{
						m_xCells.Add(enumerator.Current);
						
					}while(enumerator.MoveNext());
				}


			}
			// on renvoie une référence à l'objet courant
			return this;

		}
		[return:MarshalAs(UnmanagedType.U1)]
        public override bool Equals( Object argOther) /* override */
        {
            // on compare le type de zone courante (table) avec celui de l'objet envoyé.
            if(!Object.Equals(null, argOther) && this.GetType().Equals(argOther.GetType()) )
            {
                CIDRSDocZoneTable other = (CIDRSDocZoneTable)argOther;
                // Example: two tables of 4 cells each go on to the pairwise loop, while 4 against
                // 6 returns false without comparing any cell.
                Boolean bEqual = this.m_iCellCount== other.m_iCellCount? true: false;
		       	var thisEnum = this.m_xCells.GetEnumerator();
		       	var otherEnum = other.m_xCells.GetEnumerator();
		       	if(bEqual)
		       	{
		       		while(thisEnum.MoveNext()&& otherEnum.MoveNext())
		       		{
		       			var cell1 = thisEnum.Current;
		       			var cell2 = otherEnum.Current;
		       			if (!cell1.Equals(cell2))
		       			{
		       				bEqual = false;
		       				break;
		       			}
		       		}
		       	}
		       	return bEqual;
            } 
            return false;

		}


        /// <summary>
        /// Returns the count recorded at construction or assignment, not the live Count of Cells.
        /// </summary>
        public int CellCount 
		{
			get  //accesseur en lecture
            { 
				return m_iCellCount;
			}
		}
        

        public IList<CIDRSDocCell> Cells 
		{
			get  //accesseur en lecture
            { 
				return m_xCells;
			}
		}

        private void Init()
		{
			m_xCells = new List<CIDRSDocCell>();
			m_iCellCount = 0;
		}

    }
}
