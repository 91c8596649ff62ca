/*
 * Carries an iDRS error as an exception: the source file, the line number, an ErrorCode, and an
 * optional chain of nested CIDRSException objects that each instance owns. Every constructor
 * passes the same fixed text to the base Exception, so callers tell failures apart by ErCode,
 * SrcFile and SrcLine rather than by Message. The copy constructor and op_Assign deep-copy the
 * whole inner chain, so a copy never shares inner objects with its source.
 */
#pragma warning disable 1591

namespace IDRSNET
{
	public class CIDRSException : global::System.Exception, global::System.IDisposable
	{
		private global::System.String m_strSrcFile;
		private global::System.Int32 m_iSrcLine;
		private global::IDRSNET.ErrorCode m_ecErCode;
		/// <summary>
		/// The nested chain is kept here rather than in Exception.InnerException, which no
		/// constructor sets. Read it through IdrsInnerException.
		/// </summary>
		private global::IDRSNET.CIDRSException m_pobjIDRSExceptionInner;

		private static global::System.String m_strMessage = "An error occurred in the iDRS.";

		/// <summary>
		/// Copies the inner chain level by level by calling this constructor again, so a chain
		/// three deep yields three new objects. A source with no inner exception leaves the field
		/// null.
		/// </summary>
		public CIDRSException(global::IDRSNET.CIDRSException argCIDRSExceptionToCopy) : base(m_strMessage)
		{
			if ((object)this != (object)argCIDRSExceptionToCopy)
			{
				m_strSrcFile = argCIDRSExceptionToCopy.m_strSrcFile;
				m_iSrcLine = argCIDRSExceptionToCopy.m_iSrcLine;
				m_ecErCode = argCIDRSExceptionToCopy.m_ecErCode;
				global::IDRSNET.CIDRSException iDRSExceptionInner = argCIDRSExceptionToCopy.m_pobjIDRSExceptionInner;
				if (iDRSExceptionInner != null)
				{
					m_pobjIDRSExceptionInner = new global::IDRSNET.CIDRSException(iDRSExceptionInner);
				}
			}
		}

		/// <summary>
		/// argIDRSExceptionInner must be non-null, because the copy constructor reads its fields.
		/// The new exception keeps its own copy, not the caller's object.
		/// </summary>
		public CIDRSException(global::IDRSNET.CIDRSException argIDRSExceptionInner, global::System.String strSrcFile, global::System.Int32 iSrcLine, global::IDRSNET.ErrorCode ecErCode) : base(m_strMessage)
		{
			m_strSrcFile = strSrcFile;
			m_iSrcLine = iSrcLine;
			m_ecErCode = ecErCode;
			m_pobjIDRSExceptionInner = new global::IDRSNET.CIDRSException(argIDRSExceptionInner);
		}

		public CIDRSException(global::System.String strSrcFile, global::System.Int32 iSrcLine, global::IDRSNET.ErrorCode ecErCode) : base(m_strMessage)
		{
			m_strSrcFile = strSrcFile;
			m_iSrcLine = iSrcLine;
			m_ecErCode = ecErCode;
			m_pobjIDRSExceptionInner = null;
		}

		public CIDRSException() : base(m_strMessage)
		{
			m_strSrcFile = "";
			m_iSrcLine = 0;
			m_ecErCode = global::IDRSNET.ErrorCode.Success;
			m_pobjIDRSExceptionInner = null;
		}

		/// <summary>
		/// Unlike the copy constructor, this also sets the inner field to null when the source has
		/// none, so no stale chain survives. Assigning an object to itself changes nothing, and
		/// returning this lets assignments be chained.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public global::IDRSNET.CIDRSException op_Assign(global::IDRSNET.CIDRSException argIDRSExceptionToAssign)
		{
			if ((object)this != (object)argIDRSExceptionToAssign)
			{
				m_strSrcFile = argIDRSExceptionToAssign.m_strSrcFile;
				m_iSrcLine = argIDRSExceptionToAssign.m_iSrcLine;
				m_ecErCode = argIDRSExceptionToAssign.m_ecErCode;
				global::IDRSNET.CIDRSException iDRSExceptionInner = argIDRSExceptionToAssign.m_pobjIDRSExceptionInner;
				if (iDRSExceptionInner != null)
				{
					m_pobjIDRSExceptionInner = new global::IDRSNET.CIDRSException(iDRSExceptionInner);
				}
				else
				{
					m_pobjIDRSExceptionInner = null;
				}
			}
			return this;
		}

		public global::System.String SrcFile
		{
			get
			{
				return m_strSrcFile;
			}
		}

		public global::System.Int32 SrcLine
		{
			get
			{
				return m_iSrcLine;
			}
		}

		public global::IDRSNET.ErrorCode ErCode
		{
			get
			{
				return m_ecErCode;
			}
		}

		public global::IDRSNET.CIDRSException IdrsInnerException
		{
			get
			{
				return m_pobjIDRSExceptionInner;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// There is nothing here to release. Dispose() calls this with true and then suppresses
		/// finalization.
		/// </summary>
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean disposing)
		{
		}
	}
}
