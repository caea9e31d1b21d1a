using System;
using System.Collections.Generic;

namespace BPMAFileGenerator
{
    /// <summary>
    /// What the profile file holds: its languages, years, views and periods.
    /// </summary>
    public class ProfileInformation
    {
        public List<string> languages = new List<string>();
        public int startYear;
        public int endYear;
        public List<ProfileItem> views = new List<ProfileItem>();
        public List<ProfileItem> periods = new List<ProfileItem>();

        public void AddView(string name, string[] descriptions)
        {
            views.Add(new ProfileItem(name, "#root", descriptions));
        }

        public void AddPeriod(string name, string parent, string[] descriptions)
        {
            periods.Add(new ProfileItem(name, parent, descriptions));
        }
    }

    /// <summary>
    /// A view or a period, with one description a language.
    /// </summary>
    public class ProfileItem
    {
        public string itemName;
        public string parentName;
        public string[] descriptions;

        public ProfileItem(string itemName, string parentName, string[] descriptions)
        {
            this.itemName = itemName;
            this.parentName = parentName;
            this.descriptions = descriptions;
        }
    }
}
