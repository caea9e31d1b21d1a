/*
 * Holds a child name and a collection of name/value pairs; both start non-null, as an empty
 * collection and an empty string, but the setters accept any value.
 */
using System;
using System.Collections.Specialized;

namespace BPMAFileGenerator
{
    public class MemberSection
    {
        public NameValueCollection PairValues
        {
            get { return m_pairValues; }
            set { m_pairValues = value; }
        }

        public String ChildName
        {
            get { return m_childName; }
            set { m_childName = value; }
        }


        private NameValueCollection m_pairValues = new NameValueCollection();
        private String m_childName = "";



    }
}
