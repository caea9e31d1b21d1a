/*
 * Plain holder for one property entry as four strings: property, name, key and value. Each starts
 * as "" rather than null, so reading an unset one gives an empty string.
 */
using System;

namespace BPMAFileGenerator
{
    public class PropertyArray
    {
        public String Property
        {
            get { return m_property; }
            set { m_property = value; }
        }

        public String Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public String Key
        {
            get { return m_key; }
            set { m_key = value; }
        }

        public String Value
        {
            get { return m_value; }
            set { m_value = value; }
        }


        private String m_property = "";
        private String m_name = "";
        private String m_key = "";
        private String m_value = "";
    }
}
