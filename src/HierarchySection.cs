using System;
using System.Collections.Specialized;

namespace BPMAFileGenerator
{
    public class HierarchySection
    {
        public NameValueCollection PairValues
        {
            get { return m_pairValues; }
            set { m_pairValues = value; }
        }

        public String ParentName
        {
            get { return m_parentName; }
            set { m_parentName = value; }
        }

        public String ChildName
        {
            get { return m_childName; }
            set { m_childName = value; }
        }


        private NameValueCollection m_pairValues = new NameValueCollection();
        private String m_parentName = "";
        private String m_childName = "";
    }
}
