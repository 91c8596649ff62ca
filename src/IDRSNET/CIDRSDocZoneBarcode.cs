/*
 * Wraps the barcode readings found in one zone as an ordered list of CIDRSDocBarcodeData. The
 * constructor and op_Assign fill a fresh list with the given reading objects, not copies. Equals
 * compares list lengths, then each reading pairwise in order. BarcodeDataCount and
 * BarcodeDataVector both read the live list, so items added through BarcodeDataVector show up in
 * the count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace IDRSNET
{
    /// <summary>
    /// Zone barcode class.
    /// </summary>
    public class CIDRSDocZoneBarcode
    {

        // Size information for recognized barcode.

        private int m_iBarcodeDataCount;
        private List<CIDRSDocBarcodeData> m_xBarcodeData;

        public CIDRSDocZoneBarcode(IEnumerable<CIDRSDocBarcodeData> argxBarcodeData)
        {
        	m_xBarcodeData = new List<CIDRSDocBarcodeData>();
        	int iLength = 0;
        	// The readings are enumerated once; a null argument throws NullReferenceException at
        	// GetEnumerator.
        	var enumerator  = argxBarcodeData.GetEnumerator();
        	if(enumerator.MoveNext())
        	{
        		do
        		{
					++iLength;
					m_xBarcodeData.Add(enumerator.Current);
        			
        		}while(enumerator.MoveNext());
        	}
        	m_iBarcodeDataCount = (int)(iLength);
        }

        /// <summary>
        /// Builds an empty zone, so BarcodeDataCount returns 0 and BarcodeDataVector is an empty
        /// list rather than null.
        /// </summary>
        public CIDRSDocZoneBarcode()

        {
            m_iBarcodeDataCount = 0;
            m_xBarcodeData = new List<CIDRSDocBarcodeData>();
        }

        /// <summary>
        /// operator =
        /// </summary>
        /// <param name="argZoneBarcodeToAssign"></param>
        	public CIDRSDocZoneBarcode op_Assign(CIDRSDocZoneBarcode argZoneBarcodeToAssign)
		{
		    // vérification de l'auto-affectation
		    if (this != argZoneBarcodeToAssign)
		    {
				// Copies another zone's readings into this one and returns this. Unlike the other
				// zone types, this guard compares references, so an equal but distinct source is
				// still copied. A null source throws NullReferenceException here.
				m_iBarcodeDataCount = argZoneBarcodeToAssign.m_iBarcodeDataCount;
				// A fresh list, so adding or removing readings on either zone afterwards does not
				// affect the other.
				m_xBarcodeData = new List<CIDRSDocBarcodeData>();
				var enumerator = argZoneBarcodeToAssign.m_xBarcodeData.GetEnumerator();
				if(enumerator.MoveNext())
				{
					do
					{
						m_xBarcodeData.Add(enumerator.Current);
						
					}while(enumerator.MoveNext());
				}

			}
			// on renvoie une référence à l'objet courant
			return this;

		}
		/// <summary>
		/// equal operator
		/// </summary>
		/// <param name="argOther"></param>
		/// <returns></returns>
		[return:MarshalAs(UnmanagedType.U1)]
        public override bool Equals( Object argOther) /* override */
        {
            // on compare le type de zone courante (code-barres) avec celui de l'objet envoyé.
            if(!Object.Equals(null, argOther) && this.GetType().Equals(argOther.GetType()) )
            {
            	CIDRSDocZoneBarcode other = (CIDRSDocZoneBarcode)argOther;
            	// The early exit on differing lengths also means both enumerators run out together
            	// in the loop below.
            	if (this.m_xBarcodeData.Count != other.m_xBarcodeData.Count)
            	{
            		return false;
            	}
            	var enumerator1  = this.m_xBarcodeData.GetEnumerator();
            	var enumerator2 = other.m_xBarcodeData.GetEnumerator();
            	Boolean bEqual = true;
            	// Order matters. Readings [A, B] against [A, B] give true, while [A, B] against
            	// [B, A] give false at the first pair.
            	while(enumerator1.MoveNext() && enumerator2.MoveNext())
            	{
            		var barCodeData1 = enumerator1.Current;
            		var barcodeData2 = enumerator2.Current;
            		if(!barCodeData1.Equals(barcodeData2))
            		{
            			bEqual = false;
            			break;
            		}

            	}
            	return bEqual;
            }
            return false;
            
        }


        public int BarcodeDataCount 
		{
			get  //accesseur en lecture
            { 
				return m_xBarcodeData.Count;
			}
		}
        public IList<CIDRSDocBarcodeData> BarcodeDataVector 
		{
			get  //accesseur en lecture
            { 
				return m_xBarcodeData;
			}
		}

        private void Init()
		{
			m_iBarcodeDataCount = 0;
			m_xBarcodeData = new List<CIDRSDocBarcodeData>();
		}
    }
}
