// Stand-in for the outside profile reader library that GenerateFromHFMFiles imports.
// It reads the XML profile format of the README: a Profile element with startYear and endYear,
// then Language, View and Period elements. Indexes are 1-based, in document order; descriptions come
// back with one entry a language, in language order, from the Description children in that order.
using System;
using System.IO;
using System.Xml;

namespace HFMProfileReaderLib
{
    public class HFMProfileReader
    {
        private XmlDocument m_profile = new XmlDocument();

        public void SetProfileData(byte[] profileData)
        {
            m_profile.XmlResolver = null;
            m_profile.Load(new MemoryStream(profileData));
        }

        public void GetLanguageCount(ref int count)
        {
            count = Items("Language").Count;
        }

        public void GetAtLanguage(int index, ref string name, ref string description)
        {
            XmlElement language = Item("Language", index);
            name = language.GetAttribute("name");
            description = language.GetAttribute("description");
        }

        public void GetStartEndYear(ref int startYear, ref int endYear)
        {
            startYear = int.Parse(m_profile.DocumentElement.GetAttribute("startYear"));
            endYear = int.Parse(m_profile.DocumentElement.GetAttribute("endYear"));
        }

        public void GetFrequencyViewCount(ref int count)
        {
            count = Items("View").Count;
        }

        public void GetAtFrequencyView(int index, ref string parentView, ref object lineItemComments, ref string viewName, ref object descriptions)
        {
            XmlElement view = Item("View", index);
            parentView = view.GetAttribute("parent");
            lineItemComments = view.GetAttribute("lineItemComments");
            viewName = view.GetAttribute("name");
            descriptions = Descriptions(view);
        }

        public void GetCalendarHierarchyCount(ref int count)
        {
            count = Items("Period").Count;
        }

        public void GetAtCalendarHierarchy(int index, ref string periodName, ref object descriptions, ref string parentName, ref string yearName)
        {
            XmlElement period = Item("Period", index);
            periodName = period.GetAttribute("name");
            descriptions = Descriptions(period);
            parentName = period.GetAttribute("frequency");
            yearName = period.GetAttribute("parent");
        }

        private XmlNodeList Items(string name)
        {
            return m_profile.DocumentElement.SelectNodes(name);
        }

        private XmlElement Item(string name, int index)
        {
            return (XmlElement)Items(name)[index - 1];
        }

        private string[] Descriptions(XmlElement item)
        {
            XmlNodeList given = item.SelectNodes("Description");
            string[] descriptions = new string[Items("Language").Count];
            for (int i = 0; i < descriptions.Length; i++)
            {
                descriptions[i] = i < given.Count ? given[i].InnerText : "";
            }
            return descriptions;
        }
    }
}
