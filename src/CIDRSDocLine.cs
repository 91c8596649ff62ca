namespace IDRSNET
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public class CIDRSDocLine
    {
        private List<CIDRSDocWord> m_xWords;
        private int m_iWordCount;
        private CIDRSRect m_objCoordinates;
        private int m_iBaseline;

        public CIDRSDocLine(
            IEnumerable<CIDRSDocWord> argWords,
            CIDRSRect argRect,
            int iBaseline)
        {
            m_xWords = new List<CIDRSDocWord>();
            var er = argWords.GetEnumerator();
            var n = 0;
            if (er.MoveNext())
            {
                do
                {
                    ++n;
                    m_xWords.Add(er.Current);
                }
                while (er.MoveNext());
            }

            m_iWordCount = n;
            m_objCoordinates = new CIDRSRect(argRect.Top, argRect.Left, argRect.Bottom, argRect.Right);
            m_iBaseline = iBaseline;
        }



        public CIDRSDocLine()
        {
            m_xWords = new List<CIDRSDocWord>();
            m_iWordCount = 0;
            m_objCoordinates = new CIDRSRect();
            m_iBaseline = 0;
        }



        [SpecialName]
        public CIDRSDocLine op_Assign(CIDRSDocLine argLineToAssign)
        {
            if ((Object)this != (Object)argLineToAssign)
            {
                m_iWordCount = argLineToAssign.m_iWordCount;
                m_xWords = new List<CIDRSDocWord>();
                {
                    var er = argLineToAssign.m_xWords.GetEnumerator();
                    if (er.MoveNext())
                    {
                        do
                        {
                            m_xWords.Add(er.Current);
                        }
                        while (er.MoveNext());
                    }
                }

                CIDRSRect rect = argLineToAssign.m_objCoordinates;
                m_objCoordinates = new CIDRSRect(rect.Top, rect.Left, rect.Bottom, rect.Right);
                m_iBaseline = argLineToAssign.m_iBaseline;
            }

            return this;
        }



        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean Equals(Object argOther)
        {
            if ((argOther != null) 
            && (GetType() == argOther.GetType()))
            {
                CIDRSDocLine docline = (CIDRSDocLine)argOther;
                Boolean b = (m_iWordCount == docline.m_iWordCount) 
                    && (m_iBaseline == docline.m_iBaseline) 
                    && m_objCoordinates.Equals(docline.m_objCoordinates);
                var er1 = m_xWords.GetEnumerator();
                var er2 = docline.m_xWords.GetEnumerator();
                if (b)
                {
                    do
                    {
                        if (!er1.MoveNext() || !er2.MoveNext())
                        {
                            break;
                        }
                        CIDRSDocWord word2 = er2.Current;
                        CIDRSDocWord word1 = er1.Current;
                        b = b && word1.Equals(word2);
                    }
                    while (b);
                }

                return b;
            }

            return false;
        }



        public IList<CIDRSDocWord> Words
        {
            get
            {
                return m_xWords;
            }
        }



        public Int32 WordCount
        {
            get
            {
                return m_iWordCount;
            }
        }



        public CIDRSRect Coordinates
        {
            get
            {
                return m_objCoordinates;
            }
        }



        public Int32 Baseline
        {
            get
            {
                return m_iBaseline;
            }
        }



        private void Init()
        {
            m_xWords = new List<CIDRSDocWord>();
            m_iWordCount = 0;
            m_objCoordinates = new CIDRSRect();
            m_iBaseline = 0;
        }
    }
}
