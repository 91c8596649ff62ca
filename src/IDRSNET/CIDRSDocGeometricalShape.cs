/*
 * Defines a mutable integer point and a geometric shape record: rectangle, skew angle, height,
 * width, center, shape type and color. Both types follow the same pattern. Each has a full
 * constructor, a parameterless one that fills defaults through Init, op_Assign to copy another
 * instance into this one and return this, and Equals for field-by-field value comparison. On
 * construction and assignment the shape rebuilds its rectangle, center and color as new objects
 * rather than keeping the caller's instances.
 */
using System;
using System.Runtime.InteropServices;

namespace IDRSNET
{
	/// <summary>
	/// Point classe
	/// </summary>
    public class CIDRSPoint
    {
        // Integer position.
	
        private int m_iX;
        private int m_iY;

        public CIDRSPoint( int iX, int iY)
        {
            m_iX = iX;
            m_iY = iY;
        }
        public CIDRSPoint()
        {
        	this.Init();
        }
        private void Init()
		{
			m_iX = 0;
			m_iY = 0;
		}

        /// <summary>
        /// Copies X and Y from another point into this one. The != guard is a reference comparison,
        /// so a distinct point with equal coordinates is still copied. A null argument throws
        /// NullReferenceException when its fields are read.
        /// </summary>
        public CIDRSPoint op_Assign(CIDRSPoint argPointToAssign)
		{
		    // vérification de l'auto-affectation
		    if (this!= argPointToAssign)
		    {
				m_iX = argPointToAssign.m_iX;
				m_iY = argPointToAssign.m_iY;
			}
			// on renvoie une référence à l'objet courant
            return this;

		}
		/// <summary>
		/// Points are equal only when both coordinates match and the runtime types are identical,
		/// so an instance of a subclass never equals a plain CIDRSPoint.
		/// </summary>
		[return:MarshalAs(UnmanagedType.U1)]
        public override bool Equals( Object argOther) /* override */
        {
            // on vérifie que l'objet est comparable
            if(!Object.Equals(null, argOther) && this.GetType().Equals(argOther.GetType()) )
            {
                CIDRSPoint other = (CIDRSPoint)argOther;
                return this.m_iX == other.m_iX && this.m_iY == other.m_iY;
            }
            else
                return false;			
		}
		/// <summary>
		/// m_iX property.
		/// </summary>
        public int X 
		{
			get  //accesseur en lecture
            { 
				return m_iX;
			}
		}
		/// <summary> 
		/// m_iY property.
		/// </summary>
		public int Y 
		{
			get
			{
				return m_iY;
			}
		}
    }
    /// <summary>
    /// Height and Width are stored as given, separately from Coordinates; nothing in this class
    /// derives one from the other, so they can disagree with the rectangle's edges.
    /// </summary>
    public class CIDRSDocGeometricalShape
    {


        // Rectangle, cercle, ligne caracteristic
        CIDRSRect m_objCoordinates;
        double m_dSkewAngle;
        int m_iHeight;
        int m_iWidth;
        CIDRSPoint m_objCenter;
        GeometricalShapeType m_gstGeometricalShapeType;
        CIDRSColor m_objShapeColor;


        public CIDRSDocGeometricalShape( CIDRSRect argRect, double dSkewAngle, int iHeight, int iWidth, CIDRSPoint argPoint, GeometricalShapeType gstGeometricalShapeType, CIDRSColor argColor)

        {
            m_objCoordinates = new CIDRSRect( argRect.Top, argRect.Left, argRect.Bottom, argRect.Right);
            m_dSkewAngle = dSkewAngle;
            m_iHeight = iHeight;
            m_iWidth = iWidth;
            // The center is copied into a new point because CIDRSPoint can be changed in place
            // through op_Assign. Keeping argPoint would let the caller's later changes move this
            // shape's center.
            m_objCenter = new CIDRSPoint( argPoint.X, argPoint.Y);
            m_gstGeometricalShapeType = gstGeometricalShapeType;
            m_objShapeColor = new CIDRSColor( argColor.Red, argColor.Green, argColor.Blue);
        }

        public CIDRSDocGeometricalShape()
        {
            this.Init();
        }
        /// <summary>
        /// Copies every field from another shape, rebuilding the rectangle, center and color as new
        /// objects. Nothing is copied when the source already Equals this shape. A null source
        /// throws NullReferenceException at the first field read.
        /// </summary>
        public CIDRSDocGeometricalShape op_Assign(CIDRSDocGeometricalShape argGeoShapeToAssign)
		{
		    // vérification de l'auto-affectation
		    if (!this.Equals(argGeoShapeToAssign))
		    {
	    	   
                var xrect  = argGeoShapeToAssign.m_objCoordinates;
		    	m_objCoordinates = new CIDRSRect(xrect.Top, xrect.Left, xrect.Bottom,xrect.Right);
				m_dSkewAngle = argGeoShapeToAssign.m_dSkewAngle;
				m_iHeight = argGeoShapeToAssign.m_iHeight;
				m_iWidth = argGeoShapeToAssign.m_iWidth;
				var xpoint = argGeoShapeToAssign.m_objCenter;
				m_objCenter = new CIDRSPoint(xpoint.X ,xpoint.Y);
				m_gstGeometricalShapeType = argGeoShapeToAssign.m_gstGeometricalShapeType;
				var xcolor  = argGeoShapeToAssign.m_objShapeColor;
				m_objShapeColor = new CIDRSColor(xcolor.Red,xcolor.Green,xcolor.Blue);
		     }
			// on renvoie une référence à l'objet courant
            return this;

		}
		/// <summary>
		/// The skew angle uses exact double equality, so angles computed as 0.1 + 0.2 and as 0.3
		/// count as different. The rectangle, center and color are compared through their own
		/// Equals.
		/// </summary>
		[return:MarshalAs(UnmanagedType.U1)]
        public override bool Equals( Object argOther) /* override */
        {
            // on compare le type de l'objet courant avec celui de l'objet envoyé.
            if(!Object.Equals(null, argOther) && this.GetType().Equals(argOther.GetType()) )
            {
                CIDRSDocGeometricalShape other = ( CIDRSDocGeometricalShape)argOther;
                return this.m_dSkewAngle == other.m_dSkewAngle && this.m_iHeight == other.m_iHeight && this.m_iWidth == other.m_iWidth && this.m_gstGeometricalShapeType == other.m_gstGeometricalShapeType && this.m_objCoordinates.Equals(other.m_objCoordinates)&& this.m_objCenter.Equals(other.m_objCenter)&& this.m_objShapeColor.Equals(other.m_objShapeColor);
		    }
		    return false; 
		}


        public CIDRSRect Coordinates 
		{
			get  //accesseur en lecture
            { 
				return m_objCoordinates;
			}
		}

        public double SkewAngle 
		{
			get  //accesseur en lecture
            { 
				return m_dSkewAngle;
			}
		}

        public int Height 
		{
			get  //accesseur en lecture
            { 
				return m_iHeight;
			}
		}

        public int Width 
		{
			get  //accesseur en lecture
            { 
				return m_iWidth;
			}
		}
        /// <summary>
        /// Returns the shape's own point, not a copy, so calling op_Assign on the result changes
        /// this shape's center.
        /// </summary>
        public CIDRSPoint CenterCoordinates 
		{
			get  //accesseur en lecture
            { 
				return m_objCenter;
			}
		}

        public GeometricalShapeType GeometricalShapeType 
		{
			get  //accesseur en lecture
            { 
				return m_gstGeometricalShapeType;
			}
		}

        public CIDRSColor ShapeColor 
		{
			get  //accesseur en lecture
            { 
				return m_objShapeColor;
			}
		}

        /// <summary>
        /// Defaults are an empty rectangle, zero angle and sizes, a center at (0, 0), type Unknown
        /// and a default color.
        /// </summary>
        private void Init()
		{
			m_objCoordinates = new CIDRSRect();
			m_dSkewAngle = 0.0;
			m_iHeight = 0;
			m_iWidth = 0;
			m_objCenter = new CIDRSPoint();
			m_gstGeometricalShapeType = GeometricalShapeType.Unknown;
			m_objShapeColor = new CIDRSColor();
		}
    }
}
