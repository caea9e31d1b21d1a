/*
 * Turns an XML description of dimensions, their members and their dimension associations into
 * semicolon-delimited ADS import text, written to one StreamWriter. GenerateOutput makes fixed
 * passes over every Dimension element. First comes a dimensions section whose columns are the
 * union of all dimensions' attributes and child elements. Then comes a DimensionAssociations
 * section, and then, per dimension, a Members section, a Hierarchies section and, when rows exist,
 * a PropertyArray section. Each pass collects into the instance's dictionaries and lists before
 * writing, and later passes read what earlier ones stored: property arrays come from the
 * associations, and hierarchy columns from the member columns. The collections are filled during a
 * run and never cleared, so a second run on the same instance starts from the first run's
 * contents.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Xml.XPath;

namespace BPMAFileGenerator
{
    /// <summary>
    /// Holds the intermediate state of a conversion in instance collections; GenerateOutput is the
    /// method that runs a conversion, filling them and writing the output.
    /// </summary>
    class CreateBPMAFilesFromMaster
    {
        #region Class Members
        public const char CARRIAGE_RETURN = '\r';
        public const char UNDERSCORE = '_';
        public const string BPMAValidPropArrayProp = "Alias";
        /// <summary>
        /// Lowercase attribute or child names kept out of the dimensions section's column list;
        /// they are matched against lowercased names.
        /// </summary>
        private List<string> m_DimensionExceptionColumns = new List<string>();
        /// <summary>
        /// Member child element names whose values are not gathered into a member's property
        /// collection or its dimension's column list.
        /// </summary>
        private List<string> m_MemberExceptionColumns = new List<string>();
        /// <summary>
        /// Association rows keyed by the name attribute of the Dimension element that holds them,
        /// compared ignoring case; ProcessPropertyArray looks dimensions up here.
        /// </summary>
        private Dictionary<string, List<DimensionAssociationSection>> m_DimensionAssociationDictionary =
            new Dictionary<string, List<DimensionAssociationSection>>(StringComparer.CurrentCultureIgnoreCase);
        /// <summary>
        /// Per dimension, the rows of its PropertyArray section; a dimension with no rows has no
        /// entry, and WritePropertyArray then writes nothing for it.
        /// </summary>
        private Dictionary<string, List<PropertyArray>> m_PropertyArrayDictionary =
            new Dictionary<string, List<PropertyArray>>(StringComparer.CurrentCultureIgnoreCase);
        /// <summary>
        /// Receives each dimension and member-name pair once, guarded by ContainsKeyValuePair
        /// before Add.
        /// </summary>
        private LookupDictionary<string, string> m_MemberSectionLookDictionary =
            new LookupDictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
        /// <summary>
        /// Per dimension, member column names in order of first discovery, with Name first; its
        /// keys decide which dimensions get Members sections. It uses the default case-sensitive
        /// comparer, unlike the neighbouring dictionaries.
        /// </summary>
        private Dictionary<string, List<string>> m_MemberSectionColumns = new Dictionary<string,List<string>>();
        /// <summary>
        /// Member property collections keyed "dimension:parent:member"; a second entry with the
        /// same key makes Add throw.
        /// </summary>
        private Dictionary<string, NameValueCollection> m_MemberSectionPropAndValueDictionary = new Dictionary<string,NameValueCollection>();
        /// <summary>
        /// Per dimension, one entry per distinct member name in depth-first document order, written
        /// as the Members section rows.
        /// </summary>
        private Dictionary<string, List<MemberSection>> m_TempMemSectionDictionary = new Dictionary<string,List<MemberSection>>(StringComparer.CurrentCultureIgnoreCase);
        /// <summary>
        /// Per dimension, one parent and child entry per Member element occurrence, so a member
        /// placed under two parents appears twice.
        /// </summary>
        private Dictionary<string, List<HierarchySection>> m_HierSectionDictionary = new Dictionary<string,List<HierarchySection>>(StringComparer.CurrentCultureIgnoreCase);
        /// <summary>
        /// Union of all dimensions' lowercased attribute and child names minus the exception list,
        /// in order of first appearance; it fixes the order of the dimensions section's columns and
        /// fields.
        /// </summary>
        private List<string> m_MasterDimensionColumns = new List<string>();
        /// <summary>
        /// Per dimension name, that dimension's lowercased attribute and child values.
        /// </summary>
        private Dictionary<string, NameValueCollection> m_DimPropAndValuesDictionary = new Dictionary<string,NameValueCollection>();
        /// <summary>
        /// Two iterators over the same //Dimension selection, so the association pass can walk
        /// every dimension again after the dimension pass has used up the first.
        /// </summary>
        private XPathNodeIterator m_DimensionIterator;
        private XPathNodeIterator m_DimensionAssocIterator;
        private XPathNavigator m_HierSectionNavigator;
        private XPathNavigator m_PropertyArrayNavigator;
        private XPathNavigator m_BaseNavigator;
        private XPathNavigator m_DimensionNavigator;
        private XPathNavigator m_DimAssocNavigator;
        /// <summary>
        /// Column names left out of the Hierarchies section even when members carry them.
        /// </summary>
        private List<string> m_OmmitFromHierSectionColumns = new List<string>();
        /// <summary>
        /// Prepended to dimension names in section headers, in the dimensions section's name field
        /// and on both sides of association rows; empty by default.
        /// </summary>
        private string m_DimensionPrefix = "";
        /// <summary>
        /// Columns allowed into the Members section; any other member column can appear only in the
        /// Hierarchies section.
        /// </summary>
        private List<string> m_ValidMemberSectionColumns = new List<string>();
        #endregion
        #region GenerateOutput BPMA File for Dimensions specifically
        public bool GenerateOutput(MemoryStream inputStream, StreamWriter adsStreamWriter, StreamWriter commandStreamWriter)
        {
            // Set only in the outer catch, which then throws, so a run that completes returns
            // false.
            bool b = false; /* Indiciator returned so caller can know if exception happened */
            try
            {
                // The whole input is parsed here; malformed XML throws from this constructor and
                // leaves through the outer catch with its message.
                XPathDocument doc = new XPathDocument(inputStream);
                try
                {
                    // The exception and valid-column lists must be filled before any pass reads
                    // them, and the header must precede the dimensions section.
                    InitializeDimensionExceptionColumns();
                    InitializeMemberExceptionColumns();
                    InitializeIterators(doc);
                    WriteImportFileHeader(adsStreamWriter);
                }
                catch (Exception ex) { if (ex.Message != null) { throw new Exception(ex.Message); } throw new Exception("An exception occurred while initializing Iterators"); }
                try
                {
                    // An input with no Dimension elements aborts the run before anything but the
                    // file header is written.
                    if (DimensionIterator.Count == 0) { throw new Exception("No dimensions exist in application"); }
                    // Each pass reads the current dimension through DimensionNavigator, which
                    // InitializeIterators took from this iterator's Current.
                    while (DimensionIterator.MoveNext())
                    {
                        // Each call records one dimension's values and widens the shared column
                        // list; columns can only be written once every dimension has been seen,
                        // which is why writing follows the loop.
                        ProcessDimensionPropsAndValues(DimensionNavigator, adsStreamWriter);
                    }
                    // WriteDimensionColumns ends without a line break, so the newline written next
                    // closes the column header line before the value rows.
                    WriteDimensionColumns(adsStreamWriter);
                    adsStreamWriter.Write(adsStreamWriter.NewLine);
                    WriteDimensionValues(adsStreamWriter);
                }
                catch (Exception ex) { if (ex.Message != null) { throw new Exception(ex.Message); } throw new Exception("An exception occurred while Processing Dimension Section"); }
                try
                {
                    // Associations are gathered for every dimension before the member passes
                    // start, because ProcessPropertyArray reads DimensionAssociationDictionary.
                    while (DimensionAssocIterator.MoveNext())
                    {
                        ProcessDimensionAssociations(DimAssocNavigator);
                    }
                    WriteDimensionAssociations(adsStreamWriter);
                }
                catch (Exception exc) { throw new Exception("An exception occurred while processing Dimension Associations"); }


                //now read the dimension section
                BaseNavigator.MoveToRoot();
                // The first iterator is used up, so a fresh selection from the root is made for
                // the per-dimension member pass.
                XPathExpression xpeDimension = BaseNavigator.Compile("//Dimension");
                DimensionIterator = BaseNavigator.Select(xpeDimension);
                adsStreamWriter.WriteLine();
                /* We write the member, hierarchy, and property array together per dimension */
                try
                {
                while (DimensionIterator.MoveNext())
                {
                    // All three properties receive the same navigator object; the member,
                    // hierarchy and property array passes each take it under their own name.
                    DimensionNavigator = DimensionIterator.Current;
                    HierSectionNavigator = DimensionIterator.Current;
                    PropertyArrayNavigator = DimensionIterator.Current;
                    string dimensionName = DimensionNavigator.GetAttribute("name", "");
                    // Member and hierarchy rows for this dimension go into the shared
                    // dictionaries; nothing is written until every dimension has been processed.
                    ProcessMemHierSectionMod(dimensionName, DimensionNavigator, HierSectionNavigator);
                    // Must run after associations are gathered for all dimensions, because the
                    // accepted properties come from this dimension's association rows.
                    ProcessPropertyArray(PropertyArrayNavigator, dimensionName);
                }
                // Writes the Members, Hierarchies and PropertyArray sections grouped per
                // dimension, following the keys of MemberSectionColumns, so a dimension without
                // members gets none of the three.
                WriteMemberHierPropertyArraySectionsModified(adsStreamWriter);
                }
                catch (Exception exc)
                {
                    throw new Exception("An exception occurred while processing Member, Hierarchy, Property Array Sections");
                }
            }
            catch (Exception ex) { b = true; throw new Exception(ex.Message); /* Get Caller to throw the appropriate exception onward */ }
            return b;
        }


        /* for a given list of expected columns */
        /* this method converts the dictionaries into a ; delimited string, where each non-existent property for a member will be left blank */
        private void WriteMemberHierPropertyArraySectionsModified(StreamWriter adsStreamWriter)
        {
            // Each dimension yields a Members section followed by its Hierarchies and
            // PropertyArray sections; the header names the dimension with DimensionPrefix
            // prepended.
            ICollection<string> sectionDimensions = MemberSectionColumns.Keys;
            foreach (string sectionDimension in sectionDimensions)
            {
                List<string> validColumns = new List<string>();
                // A blank line separates each dimension's group of sections from the text before
                // it.
                adsStreamWriter.Write(adsStreamWriter.NewLine);
                adsStreamWriter.Write("!Members=");
                adsStreamWriter.Write(DimensionPrefix + sectionDimension); /* write file type header */
                adsStreamWriter.Write(adsStreamWriter.NewLine);
                List<string> MemberPropertyColumns;
                // The key comes from the loop above, so the lookup finds its list.
                MemberSectionColumns.TryGetValue(sectionDimension, out MemberPropertyColumns);                
                // The apostrophe opens the column header line, and the column names follow on that
                // same line.
                adsStreamWriter.Write("'"); /* Needed for comment */

                /* Check against the valid property headings */
                foreach (string memberColumnName in MemberPropertyColumns)
                {
                    // Keeps the dimension's own discovery order while filtering to the valid
                    // columns; columns Name, UDA, MemberFormula, Description give the header
                    // 'Name;MemberFormula;Description.
                    if (ValidMemberSectionColumns.Contains(memberColumnName))
                    {
                        validColumns.Add(memberColumnName);
                    }
                }

                /* Write out column names */
                for (int j = 0; j < validColumns.Count; j++)
                {
                    adsStreamWriter.Write(validColumns[j]);
                    if ((j + 1) < validColumns.Count) { adsStreamWriter.Write(";"); }
                }
                adsStreamWriter.Write(adsStreamWriter.NewLine);



                /* now write values */
                List<MemberSection> tempMemberSections = new List<MemberSection>();
                // Filled for this dimension by RecurseHierarchyModified, which stores the shared
                // list as soon as its first recursion level finishes.
                TempMemSectionDictionary.TryGetValue(sectionDimension, out tempMemberSections);

                // The header's columns after Name, which each member's name fills.
                string[] memberPropKeys = validColumns.GetRange(1, validColumns.Count - 1).ToArray();
                /* for each member */
                for (int k = 0; k < tempMemberSections.Count; k++)
                {
                    // Each row starts with the member name, filling the Name column; the remaining
                    // fields follow in memberPropKeys order.
                    MemberSection memberSection = tempMemberSections[k] as MemberSection;
                    /* write the member name */
                    adsStreamWriter.Write(memberSection.ChildName);
                    /* for each member property */
                    NameValueCollection memberProps = memberSection.PairValues as NameValueCollection;
                    /* Look through all expected properties for matching actual properties to write to file */
                    for (int propIdx = 0; propIdx < memberPropKeys.Length; propIdx++)
                    {
                       
                        // Values are written in the header's order, with an empty field for a
                        // column this member lacks.
                        if (validColumns.Contains(memberPropKeys[propIdx])) /* if column is one we can accept in BPMA import file */
                        {
                            // The delimiter is written before each field, so every row has as many
                            // semicolons as the header has columns after Name.
                            adsStreamWriter.Write(";");
                            string val;
                            /* a formula column was formatted with carriage returns */
                            /* They need to be converted to an underscore at the end of the line */
                            /* as higher level in BPMA import file it's understood what is meant */

                            if (memberPropKeys[propIdx].Equals("MemberFormula"))
                            {
                                // A member without a formula gets an empty field; the empty string
                                // is substituted because the conversion calls Replace on the
                                // value.
                                val = memberProps.Get(memberPropKeys[propIdx]) ?? "";
                                val = ConvertCarriageReturnsToUnderscore(val);
                            }
                            else
                            {
                                // NameValueCollection.Get returns null for a missing column, and
                                // writing null writes nothing, which leaves the field empty; a
                                // property that occurred twice comes back with its values joined
                                // by commas.
                                val = memberProps.Get(memberPropKeys[propIdx]);
                            }

                            adsStreamWriter.Write(val);
                           
                        }
                    }
                    adsStreamWriter.Write(adsStreamWriter.NewLine);
                }
                // The hierarchy and property array sections of this dimension follow its member
                // rows directly.
                WriteHierarchySectionModified(sectionDimension, adsStreamWriter);
                WritePropertyArray(sectionDimension, adsStreamWriter);
            }
        }
        /// <summary>
        /// Inserts an underscore before each line feed, so every formula line but the last ends
        /// with one: "A+B\nC" becomes "A+B_\nC". A null value would throw, so the caller passes an
        /// empty string instead.
        /// </summary>
        private string ConvertCarriageReturnsToUnderscore(string value)
        {
            string nv = "";
            nv = value.Replace("\n", "_\n");
            return nv;
        }
        /// <summary>
        /// Writes the same section layout without DimensionPrefix and puts every collected member
        /// column in the header, on the line after the apostrophe. Each member's values follow that
        /// member's own key order, and a member lacking a property writes no field for it.
        /// </summary>
        private void WriteMemberHierPropertyArraySections(StreamWriter adsStreamWriter)
        {
            ICollection<string> sectionDimensions = MemberSectionColumns.Keys;
            foreach (string sectionDimension in sectionDimensions)
            {
                adsStreamWriter.Write(adsStreamWriter.NewLine);
                adsStreamWriter.Write("!Members=");
                adsStreamWriter.Write(sectionDimension); /* write file type header */
                adsStreamWriter.Write(adsStreamWriter.NewLine);
                List<string> MemberPropertyColumns;
                MemberSectionColumns.TryGetValue(sectionDimension, out MemberPropertyColumns);                
                adsStreamWriter.Write("'"); /* Needed for comment */
                adsStreamWriter.Write(adsStreamWriter.NewLine);
                for (int j = 0; j < MemberPropertyColumns.Count; j++)
                {
                    string memberColumnName = MemberPropertyColumns[j];
                    adsStreamWriter.Write(memberColumnName);
                    if (MemberPropertyColumns.Count > (j + 1)) { adsStreamWriter.Write(";"); }
                }
                adsStreamWriter.WriteLine();
                List<MemberSection> tempMemberSections = new List<MemberSection>();
                TempMemSectionDictionary.TryGetValue(sectionDimension, out tempMemberSections);
                for (int k = 0; k < tempMemberSections.Count; k++)
                {
                    MemberSection memberSection = tempMemberSections[k] as MemberSection;
                    adsStreamWriter.Write(memberSection.ChildName);
                    /* write member properties */
                    NameValueCollection memberProps = memberSection.PairValues as NameValueCollection;
                    string[] memberPropKeys = memberProps.AllKeys;
                    for (int propIdx = 0; propIdx < memberPropKeys.Length; propIdx++)
                    {
                        adsStreamWriter.Write(";");
                        string val = memberProps.Get(memberPropKeys[propIdx]);
                        adsStreamWriter.Write(val);
                    }
                    adsStreamWriter.Write(adsStreamWriter.NewLine);
                }
                WriteHierarchySection(sectionDimension, adsStreamWriter);
                WritePropertyArray(sectionDimension, adsStreamWriter);
            }
        }

        /// <summary>
        /// The header lists Parent, Child and then the dimension's member columns minus
        /// OmmitFromHierSectionColumns, and each row gives the parent, the child and the member's
        /// value for each listed column. For columns Name, Description, UDA the header is
        /// 'Parent;Child;UDA, and a row reads #root;East;Region.
        /// </summary>
        private void WriteHierarchySectionModified(string dimensionName, StreamWriter adsStreamWriter)
        {
            adsStreamWriter.WriteLine();
            adsStreamWriter.Write("!Hierarchies=");
            adsStreamWriter.Write(DimensionPrefix + dimensionName);/* write file type header */
            adsStreamWriter.Write(adsStreamWriter.NewLine);
            adsStreamWriter.Write("'Parent;Child");
            /*validate columns */
            List<string> columsForHierSection;
            // Only called with keys of MemberSectionColumns, so the list is found.
            MemberSectionColumns.TryGetValue(dimensionName, out columsForHierSection);
            List<string> finalHierSectionColumns = new List<string>();
            /* need to fix the properties that we are writing out in hierarchy section */
            for (int k = 0; k < columsForHierSection.Count; k++)
            {
                String hierSectionCol = columsForHierSection[k];
                if (!OmmitFromHierSectionColumns.Contains(hierSectionCol)) /* command exclusion from property list */
                {
                    finalHierSectionColumns.Add(hierSectionCol);
                }
            }
            foreach (string s in finalHierSectionColumns)
            {
                adsStreamWriter.Write(";");
                adsStreamWriter.Write(s);
            }
            adsStreamWriter.Write(adsStreamWriter.NewLine);
            List<HierarchySection> hierArray = new List<HierarchySection>();
            // Rows come in depth-first document order, one per Member element occurrence, with
            // #root as the parent of top-level members.
            HierSectionDictionary.TryGetValue(dimensionName, out hierArray);
            for (int m = 0; m < hierArray.Count; m++)
            {
                HierarchySection vSet = hierArray[m] as HierarchySection;
                string parent = vSet.ParentName;
                string child = vSet.ChildName;
                adsStreamWriter.Write(parent + ";" + child);
                // The same collection the Members section reads, so a property value is identical
                // in both sections.
                NameValueCollection hierProps = vSet.PairValues as NameValueCollection;
                /* write out the hierarchy properties map */
                foreach (string hierColName in finalHierSectionColumns)
                {
                    // Values follow the header's columns, with an empty field for a column this
                    // member lacks.
                    adsStreamWriter.Write(";");
                    string colval = hierProps.Get(hierColName);
                    adsStreamWriter.Write(colval);
                }
                adsStreamWriter.Write(adsStreamWriter.NewLine);
            }
        }
        /// <summary>
        /// Writes only parent and child pairs, with no DimensionPrefix in the header and no
        /// property columns.
        /// </summary>
        private void WriteHierarchySection(string dimensionName, StreamWriter adsStreamWriter)
        {
            adsStreamWriter.WriteLine();
            adsStreamWriter.Write("!Hierarchies=");
            adsStreamWriter.Write(dimensionName);/* write file type header */
            adsStreamWriter.Write(adsStreamWriter.NewLine);
            adsStreamWriter.Write("'Parent;Child");
            adsStreamWriter.Write(adsStreamWriter.NewLine);
            List<HierarchySection> hierArray = new List<HierarchySection>();
            HierSectionDictionary.TryGetValue(dimensionName, out hierArray);
            for (int m = 0; m < hierArray.Count; m++)
            {
                HierarchySection vSet = hierArray[m] as HierarchySection;
                string parent = vSet.ParentName;
                string child = vSet.ChildName;
                adsStreamWriter.Write(parent + ";" + child);
                adsStreamWriter.Write(adsStreamWriter.NewLine);
            }
        }
        /// <summary>
        /// Writes nothing when the dimension has no stored rows; each row is
        /// Property;Name;Key;Value, for example Alias;East;Default;Eastern.
        /// </summary>
        private void WritePropertyArray(string dimensionName, StreamWriter adsStreamWriter)
        {
            List<PropertyArray> PropertyArrays;
            PropertyArrayDictionary.TryGetValue(dimensionName, out PropertyArrays);
            if (PropertyArrays != null)
            {
                adsStreamWriter.Write(adsStreamWriter.NewLine);
                adsStreamWriter.Write("!PropertyArray=");
                adsStreamWriter.Write(DimensionPrefix + dimensionName);/* write file type header */

                adsStreamWriter.Write(adsStreamWriter.NewLine);
                adsStreamWriter.WriteLine("'Property;Name;Key;Value"); /* Comment */
                foreach (PropertyArray pa in PropertyArrays)
                {
                    adsStreamWriter.WriteLine(pa.Property + ";" + pa.Name + ";" + pa.Key + ";" + pa.Value);
                }
            }
        }

        #endregion
        #region Process Member,Hierarchy,Property Array Sections
        /// <summary>
        /// Works like ProcessMemHierSectionMod but recurses through RecurseHierarchy, which keeps a
        /// top-level member named after its dimension.
        /// </summary>
        private void ProcessMemHierSection(string dimName, XPathNavigator DimensionNavigator, XPathNavigator HierSectionNavigator)
        {
            List<string> propertiesForThisDim = new List<string>();
            XPathNodeIterator iter = DimensionNavigator.Select("Member");
            List<MemberSection> listOfMemberSections = new List<MemberSection>();
            List<HierarchySection> listOfHierSections = new List<HierarchySection>();
            listOfMemberSections.Clear();
            listOfHierSections.Clear();
            RecurseHierarchy(iter, "#root", dimName, listOfMemberSections, listOfHierSections);
        }
        /// <summary>
        /// Starts the recursion at the dimension's direct Member children with fresh lists; every
        /// recursion level shares these two lists, so all members of the dimension end up in them.
        /// </summary>
        private void ProcessMemHierSectionMod(string dimName, XPathNavigator DimensionNavigator, XPathNavigator HierSectionNavigator)
        {
            List<string> propertiesForThisDim = new List<string>();
            XPathNodeIterator iter = DimensionNavigator.Select("Member");
            List<MemberSection> listOfMemberSections = new List<MemberSection>();
            List<HierarchySection> listOfHierSections = new List<HierarchySection>();
            listOfMemberSections.Clear();
            listOfHierSections.Clear();
            RecurseHierarchyModified(iter, "#root", dimName, listOfMemberSections, listOfHierSections);
        }
        /// <summary>
        /// Collects rows like RecurseHierarchyModified, with two differences: a member named after
        /// its dimension is kept in the lookup, the member list and the hierarchy, and hierarchy
        /// rows get no property collection.
        /// </summary>
        private void RecurseHierarchy(XPathNodeIterator iter, string parentName, string dimName, List<MemberSection> listOfMemberSections, List<HierarchySection> listOfHierSections)
        {
            List<string> memberSectionColumns = MemberSectionColumns.ContainsKey(dimName) ? MemberSectionColumns[dimName] : new List<string>();
            XPathNavigator current = iter.Current;
            while (iter.MoveNext())
            {
                NameValueCollection pairValues = new NameValueCollection();
                XPathNavigator nav = iter.Current;
                XPathNavigator clone = nav.Clone();
                //get parent
                clone.MoveToParent();
                parentName = clone.GetAttribute("name", "");
                if (parentName.Equals(dimName)) { parentName = "#root"; }

                string childName = nav.GetAttribute("name", "");
                if (!memberSectionColumns.Contains("Name"))
                {
                    memberSectionColumns.Add("Name");
                }
                if (!MemberSectionLookDictionary.ContainsKeyValuePair(dimName, childName))
                {
                    MemberSectionLookDictionary.Add(dimName, childName);
                }


                XPathNavigator nav3 = nav.Clone();
                XPathNodeIterator iterNoChildWhereMemHasChild = nav3.SelectChildren("Member", "");
                XPathNavigator nav2 = nav.Clone();
                // Every child is read. The Name child repeats the name attribute and is left out
                // through MemberExceptionColumns.
                bool isProperty = nav2.MoveToFirstChild();
                /* Note that this while loop, gets all the properties of a member
                 * and creates the member's section in a BPMA file */
                while (isProperty)
                {
                    if (!MemberExceptionColumns.Contains(nav2.Name))
                    {
                        pairValues.Add(nav2.Name, nav2.Value);
                        if (!memberSectionColumns.Contains(nav2.Name))
                        {
                            memberSectionColumns.Add(nav2.Name);
                        }
                    }
                    isProperty = nav2.MoveToNext();
                }
                MemberSectionPropAndValueDictionary.Add(dimName + ":" + parentName + ":" + childName, pairValues);
                //make a member section object and add it to the list, no duplicates -for this member
                //generate a new member section object
                MemberSection memSectionFlat = new MemberSection();
                memSectionFlat.ChildName = childName;
                memSectionFlat.PairValues = pairValues;
                //if the list does not contain the memeber section object, then add it.
                if (!listOfMemberSections.Contains(memSectionFlat))
                {
                    if (MemberUnique(listOfMemberSections, childName))
                    {
                        listOfMemberSections.Add(memSectionFlat);
                    }
                }
                // The top level registers its column list, and the deeper levels add to that
                // same list.
                if (!MemberSectionColumns.ContainsKey(dimName))
                {
                    MemberSectionColumns.Add(dimName, memberSectionColumns);
                }

                //make a heirarchy section object and add it to the list
                HierarchySection hierSectionFlat = new HierarchySection();
                hierSectionFlat.ParentName = parentName;
                hierSectionFlat.ChildName = childName;
                listOfHierSections.Add(hierSectionFlat);
                if (iterNoChildWhereMemHasChild.Count > 0)
                {
                    RecurseHierarchy(iterNoChildWhereMemHasChild, childName, dimName, listOfMemberSections, listOfHierSections);
                }
            }
            try
            {
                TempMemSectionDictionary.Add(dimName, listOfMemberSections);
                HierSectionDictionary.Add(dimName, listOfHierSections);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// Walks one level of Member elements in document order. For each member it records the
        /// properties, a member row and a hierarchy row before descending into its Member children,
        /// so rows come out depth first. The two lists and the dimension's column list are shared
        /// by every level.
        /// </summary>
        private void RecurseHierarchyModified(XPathNodeIterator iter, string parentName, string dimName, List<MemberSection> listOfMemberSections, List<HierarchySection> listOfHierSections)
        {
            // At the top level the dimension has no entry yet and a new list is made; deeper
            // levels find the list that the level above registered and extend it.
            List<string> memberSectionColumns = MemberSectionColumns.ContainsKey(dimName) ? MemberSectionColumns[dimName] : new List<string>();
            XPathNavigator current = iter.Current;
            while (iter.MoveNext())
            {
                string holdParentName = "";
                NameValueCollection pairValues = new NameValueCollection();
                XPathNavigator nav = iter.Current;
                XPathNavigator clone = nav.Clone();
                // The parent comes from the enclosing element's name attribute; for a member
                // directly under the dimension that is the dimension's name, which is turned into
                // #root.
                clone.MoveToParent();
                parentName = clone.GetAttribute("name", "");
                // The raw parent name is kept so that a member named exactly like its dimension,
                // whose parent element bears that name too, can be recognised after parentName has
                // become #root.
                holdParentName = parentName;
                if (parentName.Equals(dimName)) { parentName = "#root"; }

                string childName = nav.GetAttribute("name", "");
                // Name is added before any property, so it is the first column of a new list.
                if (!memberSectionColumns.Contains("Name"))
                {
                    memberSectionColumns.Add("Name");
                }
                if (!MemberSectionLookDictionary.ContainsKeyValuePair(dimName, childName))
                {
                    // Such a member is left out of the lookup, the member list and the hierarchy,
                    // but its Member children are still visited. Their parent element carries the
                    // dimension's name, so they become #root rows: for dimension Entity holding
                    // member Entity holding East, only #root;East is recorded.
                    if (!(holdParentName.Equals(dimName) && childName.Equals(dimName)))
                    {
                        MemberSectionLookDictionary.Add(dimName, childName);
                    }
                }


                XPathNavigator nav3 = nav.Clone();
                // Only direct Member children are taken for the recursion; deeper ones are reached
                // level by level.
                XPathNodeIterator iterNoChildWhereMemHasChild = nav3.SelectChildren("Member", "");
                XPathNavigator nav2 = nav.Clone();
                // Every child is read. The Name child repeats the name attribute and is left out
                // through MemberExceptionColumns.
                bool isProperty = nav2.MoveToFirstChild();
                while (isProperty)
                {
                    // Child Member elements are excluded here, since they are recursed into rather
                    // than stored as properties.
                    if (!MemberExceptionColumns.Contains(nav2.Name))
                    {
                        pairValues.Add(nav2.Name, nav2.Value);
                        if (!memberSectionColumns.Contains(nav2.Name))
                        {
                            memberSectionColumns.Add(nav2.Name);
                        }
                    }
                    isProperty = nav2.MoveToNext();
                }
                // A second Member with the same name under the same parent makes Add throw, which
                // aborts the member pass and the run.
                MemberSectionPropAndValueDictionary.Add(dimName + ":" + parentName + ":" + childName, pairValues);
                //make a member section object and add it to the list, no duplicates -for this member
                //generate a new member section object
                MemberSection memSectionFlat = new MemberSection();
                memSectionFlat.ChildName = childName;
                memSectionFlat.PairValues = pairValues;
                //if the list does not contain the memeber section object, then add it.
                if (!listOfMemberSections.Contains(memSectionFlat))
                {
                    // MemberUnique compares names with case-sensitive ordinal equality, so a
                    // member that appears under two parents gets one Members row but two hierarchy
                    // rows.
                    if (MemberUnique(listOfMemberSections, childName))
                    {
                        if (!(holdParentName.Equals(dimName) && childName.Equals(dimName)))
                        {
                            listOfMemberSections.Add(memSectionFlat);
                        }
                    }
                }
                // The top level registers its column list, and the deeper levels add to that
                // same list.
                if (!MemberSectionColumns.ContainsKey(dimName))
                {
                    MemberSectionColumns.Add(dimName, memberSectionColumns);
                }

                //make a heirarchy section object and add it to the list
                HierarchySection hierSectionFlat = new HierarchySection();
                hierSectionFlat.ParentName = parentName;
                hierSectionFlat.ChildName = childName;
                // Hierarchy rows share the member's property collection, which
                // WriteHierarchySectionModified reads for its extra columns.
                hierSectionFlat.PairValues = pairValues;
                if (!(holdParentName.Equals(dimName) && childName.Equals(dimName)))
                {
                    listOfHierSections.Add(hierSectionFlat);
                }
                if (iterNoChildWhereMemHasChild.Count > 0)
                {
                    RecurseHierarchyModified(iterNoChildWhereMemHasChild, childName, dimName, listOfMemberSections, listOfHierSections);
                }
            }
            try
            {
                // Every level tries to store the shared lists. The first level to finish its loop
                // succeeds, and each later Add for the same dimension throws and is caught,
                // printing the duplicate-key message to the console. The stored lists are the same
                // objects, so they still receive the rows added afterwards; a dimension without
                // members stores empty lists.
                TempMemSectionDictionary.Add(dimName, listOfMemberSections);
                HierSectionDictionary.Add(dimName, listOfHierSections);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Builds the dimension's PropertyArray rows from its association rows. For an accepted
        /// property, each descendant element of the dimension named like the property gives one row
        /// from its parent's name attribute, its own name attribute and its text. &lt;Member
        /// name="East"&gt;&lt;Alias name="Default"&gt;Eastern&lt;/Alias&gt;&lt;/Member&gt; gives
        /// Property Alias, Name East, Key Default, Value Eastern.
        /// </summary>
        private void ProcessPropertyArray(XPathNavigator PropertyArrayNavigator, string dimName)
        {
            /* Now we are going to build a property array */
            //for each dimension association section
            List<DimensionAssociationSection> dimensionAssociationSections = new List<DimensionAssociationSection>();
            List<PropertyArray> PropertyArraySections = new List<PropertyArray>();
            // A dimension with no association entry leaves the list null here and gets no property
            // array.
            DimensionAssociationDictionary.TryGetValue(dimName, out dimensionAssociationSections);
            if (dimensionAssociationSections != null)
            {
                foreach (DimensionAssociationSection das in dimensionAssociationSections)
                {
                    string property = das.Property;
                    // BPMAValidPropArrayProp is a string, so this is a substring test: a property
                    // is accepted when its whole text occurs inside "Alias", which includes
                    // "Alias" itself and any shorter piece such as "lia". Once a dimension's array
                    // is stored, a further accepted association is passed over: it would find the
                    // same nodes again.
                    if (BPMAValidPropArrayProp.Contains(property) && !PropertyArrayDictionary.ContainsKey(dimName))
                    {
                        //get the descendant navigator that is the same name as the property
                        XPathNodeIterator iter = PropertyArrayNavigator.SelectDescendants(property, "", false);
                        /* if there are nodes for this property and this dimension then iterate over them */
                        if (iter.Count > 0)
                        {
                            while (iter.MoveNext())
                            {
                                /* get the parents name(member), the property, the key, and the value from the nav */
                                PropertyArray propertyArraySection = new PropertyArray();
                                XPathNavigator valueNavigator = iter.Current.Clone();
                                valueNavigator.MoveToParent();
                                string parent = valueNavigator.GetAttribute("name", "");
                                string key = iter.Current.GetAttribute("name", "");
                                string value = iter.Current.Value;
                                // A node missing any of the four parts is skipped, so every stored
                                // row has all fields non-empty.
                                if (!key.Equals("") && !parent.Equals("") && !property.Equals("") && !value.Equals(""))
                                {
                                    propertyArraySection.Key = key;
                                    propertyArraySection.Name = parent;
                                    propertyArraySection.Property = property;
                                    propertyArraySection.Value = value;
                                    PropertyArraySections.Add(propertyArraySection);
                                }
                            }

                        }
                        // If no row was found nothing is stored, and a later accepted association
                        // of the same dimension is still tried.
                        if (PropertyArraySections.Count > 0)
                        {
                            PropertyArrayDictionary.Add(dimName, PropertyArraySections);
                        }
                    }
                }

            }
        }
#endregion
#region Process DimensionAssociation Sections and Properties
        /// <summary>
        /// Writes the section header even when nothing was collected, then one
        /// BaseDimension;Property;TargetDimension row per stored association, with DimensionPrefix
        /// on both dimension names.
        /// </summary>
        private void WriteDimensionAssociations(StreamWriter adsStreamWriter)
        {
            adsStreamWriter.WriteLine("!Section=DimensionAssociations");
            adsStreamWriter.WriteLine("'BaseDimension;Property;TargetDimension"); /* comment */
            ICollection<string> dimensions = DimensionAssociationDictionary.Keys;
            foreach (string dimensionName in dimensions)
            {
                List<DimensionAssociationSection> DimAssocSection;
                DimensionAssociationDictionary.TryGetValue(dimensionName, out DimAssocSection);
                foreach (DimensionAssociationSection eachDimAssoc in DimAssocSection)
                {
                    adsStreamWriter.WriteLine(this.DimensionPrefix + eachDimAssoc.BaseDimension + ";" + eachDimAssoc.Property + ";" + DimensionPrefix + eachDimAssoc.TargetDimension);
                }
            }
        }
        /// <summary>
        /// Collects, for one Dimension element, the Property and TargetDimension child values of
        /// each DimensionAssociation beneath it, stored under the dimension's name attribute.
        /// </summary>
        private void ProcessDimensionAssociations(XPathNavigator DimAssocNavigator)
        {
            List<DimensionAssociationSection> currentDimensionAssociationArray = new List<DimensionAssociationSection>();
            /* get the dimension associated with this navigator */
            /* its the current attribute of the navigator if you select */
            string name = DimAssocNavigator.GetAttribute("name", "");
            /* select all of descendants with type dimension assoc */
            /* Note this will get us Attribute dimension that have property type with alias */
            XPathNodeIterator DimAssocNavigatorIterator = DimAssocNavigator.SelectDescendants("DimensionAssociations", "", false);
            // Only dimensions with at least one DimensionAssociation descendant get an entry; a
            // second Dimension with the same name makes the dictionary Add throw, which surfaces
            // as the associations error.
            XPathNodeIterator DimAssocNodeIterator = DimAssocNavigatorIterator.Current.SelectDescendants("DimensionAssociation", "", false);
            /* If there are any descendants, then get the properties and put them in a string */
            if (DimAssocNodeIterator.Count > 0)
            {
                /* while we have more nav's to look at keep trying. */
                while (DimAssocNodeIterator.MoveNext())
                {
                    DimensionAssociationSection currentDASection = new DimensionAssociationSection();
                    /* get the property */
                    string propValue = null;
                    // MoveToChild moves the iterator's own current navigator onto the Property
                    // child, which is why it is moved back to the DimensionAssociation node before
                    // TargetDimension is looked for.
                    if (DimAssocNodeIterator.Current.MoveToChild("Property", ""))
                    {
                        propValue = DimAssocNodeIterator.Current.Value;
                    }

                    /* go back to dim */
                    DimAssocNodeIterator.Current.MoveToParent();
                    /* get target dimension */
                    string targetDimension = null;
                    if (DimAssocNodeIterator.Current.MoveToChild("TargetDimension", ""))
                    {
                        targetDimension = DimAssocNodeIterator.Current.Value;
                    }
                    /* the dimension of a DimensionsAssociations node is the dimension for the attribute */
                    if (propValue != null && targetDimension != null && name != null)
                    {
                        currentDASection.BaseDimension = name;
                        currentDASection.Property = propValue;
                        currentDASection.TargetDimension = targetDimension;
                        currentDimensionAssociationArray.Add(currentDASection);
                    }
                }
                /* Associate the attribute with its properties */
                DimensionAssociationDictionary.Add(name, currentDimensionAssociationArray);
            }
        }
#endregion
#region Dimension Properties
        /// <summary>
        /// Writes one row per dimension with a field for every master column, empty where that
        /// dimension has no value, so fields line up with the header. Only the first value of a
        /// repeated name is written, and the name field gets DimensionPrefix.
        /// </summary>
        private void WriteDimensionValues(StreamWriter adsStreamWriter)
        {
            //write rows now
            ICollection<string> keys = DimPropAndValueDictionary.Keys;
            foreach (string key in keys)
            {
                //write the values the master dimension list.
                NameValueCollection nameValueCollection = new NameValueCollection();
                DimPropAndValueDictionary.TryGetValue(key, out nameValueCollection);
                int index = 1; //prints even empty columns to let BPMA know that its -
                //its really blank instead of errantly trying to grab from another column                    
                foreach (string col in MasterDimensionColumns)
                {
                    string[] theValue = nameValueCollection.GetValues(col);
                    if (theValue == null)
                    { adsStreamWriter.Write(""); }
                    else
                    {
                        if (col.Equals("name")) { theValue[0] = this.DimensionPrefix + theValue[0]; }
                        adsStreamWriter.Write(theValue[0]);
                    }
                    // index runs one ahead of the column just written, so only the last column
                    // gets no delimiter: with three columns it becomes 2, 3, then 4, and 4 is not
                    // below 4.
                    index++;
                    //print a delimiter unless this was the last column
                    if (index < (MasterDimensionColumns.Count + 1)) //+ 1 because we incremented it at the end of loop
                    {
                        adsStreamWriter.Write(";");
                    }
                }
                adsStreamWriter.Write(adsStreamWriter.NewLine);
            }
            // The blank line separates the dimensions section from the associations section
            // written next.
            adsStreamWriter.WriteLine();
        }
        /// <summary>
        /// Writes the dimensions section's header line from MasterDimensionColumns, without a
        /// trailing line break; GenerateOutput adds it.
        /// </summary>
        private void WriteDimensionColumns(StreamWriter adsStreamWriter)
        {
            adsStreamWriter.Write("'"); /* comment */
            for (int i = 0; i < MasterDimensionColumns.Count; i++)
            {
                adsStreamWriter.Write(MasterDimensionColumns[i]);
                if (MasterDimensionColumns.Count > (i + 1)) { adsStreamWriter.Write(";"); }
            }
        }
        /// <summary>
        /// Records one Dimension element's attributes and child nodes under lowercased names, and
        /// adds each new name, unless excluded, to MasterDimensionColumns in order of first
        /// appearance.
        /// </summary>
        private void ProcessDimensionPropsAndValues(XPathNavigator DimensionNavigator, StreamWriter adsStreamWriter)
        {
            //use this to add by name value into our dictionary against the master list
            NameValueCollection NameValuePairs = new NameValueCollection();

            //get a cloned copy of the name navigator we can repurpose in this scope
            XPathNavigator tempStrongNav = DimensionNavigator.Clone();
            XPathNavigator firstChild = tempStrongNav.Clone();
            // The name attribute is stored first, under "name", which also makes name the first
            // master column.
            string nameValue = tempStrongNav.GetAttribute("name", "");
            NameValuePairs.Add("name", nameValue);
            if (!MasterDimensionColumns.Contains("name"))
            {
                MasterDimensionColumns.Add("name");
            }
            tempStrongNav.MoveToFirstAttribute();
            // MoveToFirstAttribute lands on the first attribute and the loop moves past it before
            // reading, so attributes are recorded from the second one onward.
            while (tempStrongNav.MoveToNextAttribute())
            {
                // A repeated name adds another value under the same key; the writer uses only the
                // first.
                NameValuePairs.Add(tempStrongNav.Name.ToLower(), tempStrongNav.Value);
                // Excluded names still go into the dimension's collection; they are only kept out
                // of the columns, and so out of the output.
                if (!MasterDimensionColumns.Contains(tempStrongNav.Name.ToLower()) && !DimensionExceptionColumns.Contains(tempStrongNav.Name.ToLower()))
                {
                    MasterDimensionColumns.Add(tempStrongNav.Name.ToLower());
                }

            }
            firstChild.MoveToFirstChild();
            // The first child's value is recorded unless this dimension already holds it, as it
            // holds the name from the attribute above.
            if (NameValuePairs.Get(firstChild.Name.ToLower()) == null)
            {
                NameValuePairs.Add(firstChild.Name.ToLower(), firstChild.Value);
                if (!MasterDimensionColumns.Contains(firstChild.Name.ToLower()) && !DimensionExceptionColumns.Contains(firstChild.Name.ToLower()))
                {
                    MasterDimensionColumns.Add(firstChild.Name.ToLower());
                }
            }
            // Later siblings are added without the check applied to the first child.
            while (firstChild.MoveToNext())
            {
                NameValuePairs.Add(firstChild.Name.ToLower(), firstChild.Value);
                if (!MasterDimensionColumns.Contains(firstChild.Name.ToLower()) && !DimensionExceptionColumns.Contains(firstChild.Name.ToLower()))
                {
                    MasterDimensionColumns.Add(firstChild.Name.ToLower());
                }
            }
            // A repeated dimension name makes Add throw, which ends the run.
            DimPropAndValueDictionary.Add(nameValue, NameValuePairs);
        }
        /// <summary>
        /// Writes the format and version lines and opens the dimensions section; it has to be the
        /// first output.
        /// </summary>
        private void WriteImportFileHeader(StreamWriter adsStreamWriter)
        {
            adsStreamWriter.WriteLine("!FILE_FORMAT=ADS");
            adsStreamWriter.WriteLine("!VERSION=1.0");
            adsStreamWriter.WriteLine();
            adsStreamWriter.WriteLine("!Section=Dimensions");
            adsStreamWriter.Write(adsStreamWriter.NewLine);

        }
#endregion
#region Initialize Helper Methods
        /// <summary>
        /// Creates the root navigator and two independent selections of every Dimension element.
        /// The navigators are taken from Current before any MoveNext, and the passes in
        /// GenerateOutput read them inside loops driven by these iterators.
        /// </summary>
        private void InitializeIterators(XPathDocument doc)
        {
            //First navigator always goes to the dimension information (line 2 of XML)
            BaseNavigator = doc.CreateNavigator();
            DimensionIterator = BaseNavigator.Select("//Dimension");
            //Create separate iterator trackers for Dimension Associations
            DimensionAssocIterator = BaseNavigator.Select("//Dimension");
            DimensionNavigator = DimensionIterator.Current;
            DimAssocNavigator = DimensionAssocIterator.Current;
        }
        /// <summary>
        /// Fills the three member column lists; Add appends, so each call adds another copy of
        /// every entry.
        /// </summary>
        private void InitializeMemberExceptionColumns()
        {
            // The Name child repeats the name attribute, which fills the Name column. Alias values
            // are excluded as member columns. They are written through the property array section
            // instead.
            MemberExceptionColumns.Add("Name");
            MemberExceptionColumns.Add("Alias");
            MemberExceptionColumns.Add("Member");
            MemberExceptionColumns.Add("AttributeMember");
            //These are the ones we will output on this call
            ValidMemberSectionColumns.Add("Name");
            ValidMemberSectionColumns.Add("Description");
            ValidMemberSectionColumns.Add("MemberFormula");
            //These are the ones we will leave out of the hier section
            OmmitFromHierSectionColumns.Add("MemberFormula");
            OmmitFromHierSectionColumns.Add("Name");
            OmmitFromHierSectionColumns.Add("Alias");
            OmmitFromHierSectionColumns.Add("Member");
            OmmitFromHierSectionColumns.Add("AttributeMember");
            OmmitFromHierSectionColumns.Add("DisplayByString");
            OmmitFromHierSectionColumns.Add("Description");
        }

        /// <summary>
        /// Names are lowercase because ProcessDimensionPropsAndValues compares lowercased names
        /// against them.
        /// </summary>
        private void InitializeDimensionExceptionColumns()
        {
             DimensionExceptionColumns.Add("member");
             DimensionExceptionColumns.Add("attributetype");
             DimensionExceptionColumns.Add("basedimension");
             DimensionExceptionColumns.Add("attributedimension");
             DimensionExceptionColumns.Add("dimensionassociations");
             DimensionExceptionColumns.Add("description");
        }

        public List<string> DimensionExceptionColumns
        {
            get { return m_DimensionExceptionColumns; }
            set { m_DimensionExceptionColumns = value; }
        }

        public List<string> MemberExceptionColumns
        {
            get { return m_MemberExceptionColumns; }
            set { m_MemberExceptionColumns = value; }
        }

        public Dictionary<string, List<PropertyArray>> PropertyArrayDictionary
        {
            get { return m_PropertyArrayDictionary; }
            set { m_PropertyArrayDictionary = value; }
        }

        public Dictionary<string, List<DimensionAssociationSection>> DimensionAssociationDictionary
        {
            get { return m_DimensionAssociationDictionary; }
            set { m_DimensionAssociationDictionary = value; }
        }

        public XPathNavigator BaseNavigator
        {
            get { return m_BaseNavigator; }
            set { m_BaseNavigator = value; }
        }

        public XPathNodeIterator DimensionIterator
        {
            get { return m_DimensionIterator; }
            set { m_DimensionIterator = value; }
        }

        public XPathNodeIterator DimensionAssocIterator
        {
            get { return m_DimensionAssocIterator; }
            set { m_DimensionAssocIterator = value; }
        }

        public XPathNavigator DimensionNavigator
        {
            get { return m_DimensionNavigator; }
            set { m_DimensionNavigator = value; }
        }

        public XPathNavigator DimAssocNavigator
        {
            get { return m_DimAssocNavigator; }
            set { m_DimAssocNavigator = value; }
        }

        public List<string> MasterDimensionColumns
        {
            get { return m_MasterDimensionColumns; }
            set { m_MasterDimensionColumns = value; }
        }

        public Dictionary<string, NameValueCollection> DimPropAndValueDictionary
        {
            get { return m_DimPropAndValuesDictionary; }
            set { m_DimPropAndValuesDictionary = value; }
        }

        public XPathNavigator HierSectionNavigator
        {
            get { return m_HierSectionNavigator; }
            set { m_HierSectionNavigator = value; }
        }

        public XPathNavigator PropertyArrayNavigator
        {
            get { return m_PropertyArrayNavigator; }
            set { m_PropertyArrayNavigator = value; }
        }

        public LookupDictionary<string, string> MemberSectionLookDictionary
        {
            get { return m_MemberSectionLookDictionary; }
            set { m_MemberSectionLookDictionary = value; }
        }
        /// <summary>
        /// Returns false when any listed member has exactly this ChildName, by case-sensitive
        /// ordinal comparison; the scan always covers the whole list.
        /// </summary>
        public bool MemberUnique(List<MemberSection> listOfMemberSections, string memberName)
        {
            bool IsUnique = true;
            foreach (MemberSection ms in listOfMemberSections)
            {
                if (ms.ChildName.Equals(memberName))
                {
                    IsUnique = false;
                }
            }
            return IsUnique;
        }

        public Dictionary<string, List<string>> MemberSectionColumns
        {
            get { return m_MemberSectionColumns; }
            set { m_MemberSectionColumns = value; }
        }

        public Dictionary<string, NameValueCollection> MemberSectionPropAndValueDictionary
        {
            get { return m_MemberSectionPropAndValueDictionary; }
            set { m_MemberSectionPropAndValueDictionary = value; }
        }

        public Dictionary<string, List<MemberSection>> TempMemSectionDictionary
        {
            get { return m_TempMemSectionDictionary; }
            set { m_TempMemSectionDictionary = value; }
        }

        public Dictionary<string, List<HierarchySection>> HierSectionDictionary
        {
            get { return m_HierSectionDictionary; }
            set { m_HierSectionDictionary = value; }
        }
        public List<string> OmmitFromHierSectionColumns
        {
            get { return m_OmmitFromHierSectionColumns; }
            set { m_OmmitFromHierSectionColumns = value; }
        }

        public string DimensionPrefix
        {
            get { return m_DimensionPrefix; }
            set { m_DimensionPrefix = value; }
        }

        public List<string> ValidMemberSectionColumns
        {
            get { return m_ValidMemberSectionColumns; }
            set { m_ValidMemberSectionColumns = value; }
        }
        #endregion
    }
}
