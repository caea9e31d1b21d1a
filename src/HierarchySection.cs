using System;

namespace BPMAFileGenerator
{
    /// <summary>
    /// A member section under its parent: one Parent;Child row of a hierarchy.
    /// </summary>
    public class HierarchySection : MemberSection
    {
        public String ParentName
        {
            get { return m_parentName; }
            set { m_parentName = value; }
        }


        private String m_parentName = "";
    }
}
