using System;
using System.Drawing;

namespace IDRSNET
{
    /// <summary>
    /// Type that contains data for single barcode, that was found
    /// </summary>
    public class CIDRSDocBarcodeData
    {
        private CIDRSRect m_objCoordinates;
        private String m_strText;
        private int m_iConfidence;
        private eBarcodeType m_btBarcodeType;
        private int m_iOrientation;
        /// <summary>
        /// initialization constructor for CIDRSDocBarcodeData
        /// </summary>
        /// <param name="argCoordinates">Barcode's location - IDRS Coordinates (CIDRSRect - shadowing IDRS_RECT)</param>
        /// <param name="strText">Text that barcode holds</param>
        /// <param name="iConfidence">Confidence</param>
        /// <param name="btBarcodeType">Barcode's Type</param>
        /// <param name="iOrientation">Barcode's orientation (based on ISigAll's flag IDRS_BARCODE_ORIENT_90/180/270)</param>
        public CIDRSDocBarcodeData(CIDRSRect argCoordinates, string strText, int iConfidence, eBarcodeType btBarcodeType, int iOrientation)
        {
            //Build new CIDRSRect object out of the bcp object
            m_objCoordinates = new CIDRSRect(argCoordinates.Top, argCoordinates.Left, argCoordinates.Bottom, argCoordinates.Right);
            // Text, confidence, type and orientation are stored as given. A null text stays null,
            // and Equals compares text with ==. The coordinates above are rebuilt from their four
            // edges, and a null argCoordinates throws.
            m_strText = strText;
            m_iConfidence = iConfidence;
            m_btBarcodeType = btBarcodeType;
            m_iOrientation = iOrientation;
        }
        /// <summary>
        /// Default CIDRSDocBarcodeData constructor
        /// </summary>
        public CIDRSDocBarcodeData()
        {
            // Default state: empty rectangle, empty text, zero confidence and orientation, and
            // barcode type None.
            Init();
        }
        /// <summary>
        /// Assignment Operator overload
        /// </summary>
        /// <param name="argDataToAssign">CIDRSDocBarcodeData object to assign</param>
        /// <returns>Returns resulting CIDRSDocBarcodeData object</returns>
        [System.Runtime.CompilerServices.SpecialName]
        public CIDRSDocBarcodeData op_Assign(CIDRSDocBarcodeData argDataToAssign)
        {
            // Assigning an object to itself is skipped. A null argument throws on the first field
            // access.
            if (this != argDataToAssign)
            {
                //Copy values from the input object
                IDRSNET.CIDRSRect objCoordinates = argDataToAssign.m_objCoordinates;
                m_objCoordinates = new IDRSNET.CIDRSRect(objCoordinates.Top, objCoordinates.Left, objCoordinates.Bottom, objCoordinates.Right);                m_strText = argDataToAssign.m_strText;
                m_iConfidence = argDataToAssign.m_iConfidence;
                m_btBarcodeType = argDataToAssign.m_btBarcodeType;
                m_iOrientation = argDataToAssign.m_iOrientation;
            }
            //Return this object so that the result of this operator function can be attached to other object[s].
            return this;
        }
        /// <summary>
        /// Overriden Equals function
        /// </summary>
        /// <param name="argOther">Object to compare to</param>
        /// <returns>True if the object arguments are equal</returns>
        public override bool Equals(object argOther)
        {
            //If the objects are of different type
            if (argOther == null || GetType() != argOther.GetType())
                //They can never be equal
                return false;
            
            //Cast input object to the CIDRSDocBarcodeData
            CIDRSDocBarcodeData objOtherDocBcData = (CIDRSDocBarcodeData) argOther;

            //Compare Barcode coordinates
            return (((m_objCoordinates.Equals(objOtherDocBcData.m_objCoordinates)) &&
                //Compare Text
                (m_strText == objOtherDocBcData.m_strText) &&
                //Compare Confidence
                (m_iConfidence == objOtherDocBcData.m_iConfidence) &&
                //Compare types
                (m_btBarcodeType == objOtherDocBcData.m_btBarcodeType) &&
                //Compare orientations
                (m_iOrientation == objOtherDocBcData.m_iOrientation)) ? true : false);
        }
        /// <summary>
        /// Barcode's IDRS coordinates (seperate left, top, right, bottom barcodes coordinates values )
        /// </summary>
        public CIDRSRect Coordinates
        {
            get { return m_objCoordinates; }
        }
        /// <summary>
        /// Barcode
        /// </summary>
        public string Text
        {
            get { return m_strText; }
        }
        /// <summary>
        /// Barcode recognition confidence
        /// </summary>
        public int Confidence
        {
            get { return m_iConfidence; }
        }
        /// <summary>
        /// Barcode type
        /// </summary>
        public eBarcodeType BarcodeType
        {
            get { return m_btBarcodeType; }
        }
        /// <summary>
        /// Barcode orientation (detected orientation)
        /// </summary>
        public int Orientation
        {
            get { return m_iOrientation; }
        }
        //Implements CIDRSDocBarcodeData default constructor
        private void Init()
        {
            m_objCoordinates = new CIDRSRect();
            // Empty string rather than null, so Text is never null on a default instance.
            m_strText = "";
            m_iConfidence = 0;
            m_btBarcodeType = eBarcodeType.None;
            m_iOrientation = 0;
        }
    }

    /// <summary>
    /// Type that holds single font data, found during OCR process
    /// </summary>
    public class CIDRSDocFont
    {
        private int m_iSize;
        private int m_iStretch;
        private string m_strFamilyName;
        private string m_strFontName;
        private int m_iAttributes;
        /// <summary>
        /// Family type is a byte, so it holds values 0 to 255.
        /// </summary>
        private byte m_bFamilyType;
        /// <summary>
        /// Initialization constructor for CIDRSDocFont
        /// </summary>
        /// <param name="iSize">Size of the font</param>
        /// <param name="iStretch">Stretch of the font</param>
        /// <param name="strFamilyName">Familiy name for the font</param>
        /// <param name="strFontName">Font name</param>
        /// <param name="iAttributes">Font attributes</param>
        /// <param name="bFamilyType">Font family type</param>
        public CIDRSDocFont(int iSize, int iStretch, String strFamilyName, String strFontName, int iAttributes, byte bFamilyType)
        {
            m_iSize = iSize;
            m_iStretch = iStretch;
            // Names are stored as given and may be null. Equals compares them with ==, so two null
            // names count as equal.
            m_strFamilyName = strFamilyName;
            m_strFontName = strFontName;
            m_iAttributes = iAttributes;
            m_bFamilyType = bFamilyType;
        }
        /// <summary>
        /// Default CIDRSDocFont constructor
        /// </summary>
        public CIDRSDocFont()
        {
            // Uses the same defaults as Init: zero numbers and empty names. Keep the two in step.
            this.m_iSize = 0;
            this.m_iStretch = 0;
            this.m_strFamilyName = "";
            this.m_strFontName = "";
            this.m_iAttributes = 0;
            this.m_bFamilyType = 0;
        }
        /// <summary>
        /// Assignment Operator overload
        /// </summary>
        /// <param name="argDocFontToAssign">CIDRSDocFont object to assign</param>
        /// <returns>Returns resulting CIDRSDocFont object</returns>
        [System.Runtime.CompilerServices.SpecialName]
        public CIDRSDocFont op_Assign(CIDRSDocFont argDocFontToAssign)
        {
            // Assigning an object to itself is skipped. A null argument throws on the first field
            // access. The name strings are shared with the source object.
            if (this != argDocFontToAssign)
            {	// Not an assignment to oneself
                // Assign all of the members
                this.m_iSize = argDocFontToAssign.m_iSize;
                this.m_iStretch = argDocFontToAssign.m_iStretch;
                this.m_strFamilyName = argDocFontToAssign.m_strFamilyName;
                this.m_strFontName = argDocFontToAssign.m_strFontName;
                this.m_iAttributes = argDocFontToAssign.m_iAttributes;
                this.m_bFamilyType = argDocFontToAssign.m_bFamilyType;
            }
            // Return this so the result of assignment can, itself, be assigned to
            // something else.
            return this;
        }
        /// <summary>
        /// Overriden Equals function
        /// </summary>
        /// <param name="argOther">Object to compare to</param>
        /// <returns>True if the object arguments are equal</returns>
        public override bool Equals(object argOther)
        {
            //If the objects are of different type
            if (argOther == null || GetType() != argOther.GetType())
                //They can never be equal
                return false;

            //Cast input object to the CIDRSDocFont
            CIDRSDocFont objOtherDocFont = (CIDRSDocFont)argOther;

            //Compare Size
            return ((this.m_iSize == objOtherDocFont.m_iSize) &&
                //Compare Stretch
                (m_iStretch == objOtherDocFont.m_iStretch) &&
                //Compare FamilyName.
                (m_strFamilyName == objOtherDocFont.m_strFamilyName) &&
                //Compare FontName
                (m_strFontName == objOtherDocFont.m_strFontName) &&
                //Compare Attributes
                (m_iAttributes == objOtherDocFont.m_iAttributes) &&
                //Compare FamilyType
                (m_bFamilyType == objOtherDocFont.m_bFamilyType)) ? true : false;
        }
        /// <summary>
        /// Font Size
        /// </summary>
        public int Size
        {
            get { return m_iSize; }
        }
        /// <summary>
        /// Font stretch
        /// </summary>
        public int Stretch
        {
            get { return m_iStretch; }
        }
        /// <summary>
        /// Name of font family
        /// </summary>
        public string FamilyName
        {
            get { return m_strFamilyName; }
        }
        /// <summary>
        /// Font name
        /// </summary>
        public string FontName
        {
            get { return m_strFontName; }
        }
        /// <summary>
        /// Font attributes
        /// </summary>
        public int Attributes
        {
            get { return m_iAttributes; }
        }
        /// <summary>
        /// Font family type
        /// </summary>
        public byte FamilyType
        {
            get { return m_bFamilyType; }
        }
        //Implements CIDRSDocFont default constructor
        private void Init()
        {
            // Sets the same defaults as the parameterless constructor.
            m_iSize = 0;
            m_iStretch = 0;
            m_strFamilyName = "";
            m_strFontName = "";
            m_iAttributes = 0;
            m_bFamilyType = 0;
        }
    }
}
