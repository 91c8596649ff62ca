/*
 * Stores the CIDRS engine given at construction and returns it unchanged through Handle.
 */
namespace IDRSNET
{
    public abstract class CObjIdrs
    {
        public CObjIdrs( CIDRS argIdrs )
        {
            m_objIdrs = argIdrs;
        }

        public CIDRS Handle
        {
            get
            {
                return m_objIdrs;
            }
        }

        CIDRS m_objIdrs;
    }
}
