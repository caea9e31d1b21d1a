/*
 * Builds a BPMA import file from up to three local inputs: an XML metadata file, a security file
 * and a binary profile file, each skipped when its name is empty. CreateBPMAImportFile runs them
 * in a fixed order. The metadata file is transformed by XSLT into a fresh file, and the security
 * and profile sections are then appended through one shared StreamWriter. When no metadata file is
 * given, WriteDimensionInformationIfNecessary writes the header and dimension list itself;
 * otherwise the stylesheet is told which extra dimensions to declare. Each step reports progress
 * and errors through bpmaFileGenerator and returns true on failure.
 */
using System;
using System.Text;
using System.IO;
using System.Collections.Specialized;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using HFMProfileReaderLib;

namespace BPMAFileGenerator
{
	/// <summary>
	/// Callers set the public fields, then call CreateBPMAImportFile.
	/// </summary>
	public class GenerateFromHFMFiles
	{
		//
		// data members...
		//
		public string currentDirectory;
		/// <summary>
		/// An empty string skips that input; null is not allowed, because Length is read on each
		/// name.
		/// </summary>
		public string profileFileName;
        public string securityFileName;
        public string metadataFileName;
		public string bpmaImportFileName;
		public string bpmaCommandFileName;
		public string dimensionPrefix;
        public BPMAFileGenerator bpmaFileGenerator;
        public int bufferSize;

		//
		// methods...
		//
        public GenerateFromHFMFiles()
        {
            bufferSize = 128 * 1024;
        }
        /// <summary>
        /// Returns true on failure. Order matters: the metadata transform creates or truncates the
        /// file and closes its own writer before the shared writer opens, so later sections land
        /// after the transformed text.
        /// </summary>
        public bool CreateBPMAImportFile()
		{
			bool errorOccured = false;
            StreamWriter bpmaImportFileStream = null;
            try
            {
                bool createVocabularyFile = false;
                bool writeFileHeader = false;
                bool createProfileDimensions = false;
                bool createSecurityDimension = false;

                // Security and profile data each need their dimensions declared, and either one
                // alone is enough to require the file header.
                if (securityFileName.Length > 0)
                {
                    writeFileHeader = true;
                    createSecurityDimension = true;
                }
                    
                if (profileFileName.Length > 0)
                {
                    writeFileHeader = true;
                    createProfileDimensions = true;
                }

                // The dimension flags go to the stylesheet and are then cleared, so the header and
                // dimension list are not written a second time below.
                if (metadataFileName.Length > 0)
                {
                    errorOccured = ProcessMetadataFile(createProfileDimensions, createSecurityDimension);
                    if (errorOccured)
                        throw new Exception();

                    createVocabularyFile = true;
                    writeFileHeader = false;
                    createProfileDimensions = false;
                    createSecurityDimension = false;
                }

                // createVocabularyFile is the append flag. True keeps the transformed metadata and
                // appends to it; false starts the file fresh. Example: with only a security file,
                // a new file gets the header, the SecurityClass dimension line and then the
                // security members.
                bpmaImportFileStream = new StreamWriter(bpmaImportFileName, createVocabularyFile, Encoding.Unicode);

                // With a metadata file all flags are false here, so this call only writes a blank
                // line.
                WriteDimensionInformationIfNecessary(bpmaImportFileStream, writeFileHeader, createProfileDimensions, createSecurityDimension);

                if (securityFileName.Length > 0)
                {
                    errorOccured = ProcessSecurityFile(bpmaImportFileStream, securityFileName);
                    if (errorOccured)
                        throw new Exception();

                    writeFileHeader = false;
                }

                if (profileFileName.Length > 0)
                {
                    errorOccured = ProcessProfileFile(bpmaImportFileStream, profileFileName);
                    if (errorOccured)
                        throw new Exception();

                    writeFileHeader = false;
                }

                // Also closed in finally; closing a StreamWriter a second time has no further
                // effect.
                bpmaImportFileStream.Close();
            }
            catch(System.Exception exception)
            {
                // A step that returned true has already reported its own error, and this adds a
                // generic entry. Exceptions from opening the file are reported only here.
                errorOccured = true;

                string message = String.Format("{0} \r\n Details:{1}", "Failed to generate the BPMA import file...", exception.Message);
                bpmaFileGenerator.AddStatus(StatusType.Error, "Generating BPMA file", message);
			}	
            finally
            {
                if (bpmaImportFileStream != null)
                    bpmaImportFileStream.Close();
            }
		
			return errorOccured;
		}

        /// <summary>
        /// Writes the ADS header and dimensions section, then one
        /// Name;DimensionClass;DimensionAlias;customDimensionId line per requested dimension, with
        /// the id left empty. Example: prefix X with both flags set gives lines starting XYear,
        /// XPeriod, XView and XSecurityClass. A blank line ends the output on every call, even when
        /// all flags are false.
        /// </summary>
        private void WriteDimensionInformationIfNecessary(StreamWriter streamWriter, bool writeFileHeader, bool writeProfileDimensions, bool writeSecurityDimension)
        {
            if (writeFileHeader)
            {
                // write dimension header section...
                streamWriter.WriteLine("!FILE_FORMAT=ADS");
                streamWriter.WriteLine("!VERSION=1.0");
                streamWriter.WriteLine();

                streamWriter.WriteLine("!Section=Dimensions");
                streamWriter.WriteLine("'Name;DimensionClass;DimensionAlias;customDimensionId");
            }

            if (writeProfileDimensions)
            {
                // write profile dimensions...
                streamWriter.WriteLine(dimensionPrefix + "Year;Year;Year;");
                streamWriter.WriteLine(dimensionPrefix + "Period;Period;Period;");
                streamWriter.WriteLine(dimensionPrefix + "View;View;View;");
            }

            if (writeSecurityDimension)
            {
                // write security class dimension...
                streamWriter.WriteLine(dimensionPrefix + "SecurityClass;SecurityClass;SecurityClass;");
            }

            streamWriter.WriteLine();
        }

        /// <summary>
        /// Transforms metadataFileName with HFMXMLToFlatFile.xslt into bpmaImportFileName,
        /// overwriting it as UTF-16. Each use* parameter is added only when its flag is true, so
        /// the stylesheet sees it as absent otherwise.
        /// </summary>
        private bool ProcessMetadataFile(bool useProfileDimensions, bool useSecurityClassDimension)
        {
            bool errorOccured = false;
            StreamWriter bpmaImportFileStream = null;

            try
            {
                bpmaFileGenerator.AddStatus(StatusType.Information, "Generating BPMA file", "Generating the BPMA import file for metadata...");

                System.Xml.Xsl.XslCompiledTransform xslTransform;
                xslTransform = new System.Xml.Xsl.XslCompiledTransform();
                xslTransform.Load(currentDirectory + @"HFMXMLToFlatFile.xslt");

                // The stylesheet and the metadata are both loaded before the output file is
                // opened, so a load failure leaves an existing import file untouched.
                XPathDocument xmlDocument = new XPathDocument(metadataFileName);

                bpmaImportFileStream = new StreamWriter(bpmaImportFileName, false, Encoding.Unicode);

                XsltArgumentList xsltArguments = new XsltArgumentList();
                xsltArguments.AddParam("dimensionPrefix", "", dimensionPrefix);
                if (useSecurityClassDimension)
                {
                    xsltArguments.AddParam("useSecurityClass", "", "true");
                }
                if (useProfileDimensions)
                {
                    xsltArguments.AddParam("useYear", "", "true");
                    xsltArguments.AddParam("usePeriod", "", "true");
                    xsltArguments.AddParam("useView", "", "true");
                }

                xslTransform.Transform(xmlDocument, xsltArguments, bpmaImportFileStream);

                bpmaFileGenerator.AddStatus(StatusType.Information, "Generating BPMA file", "Generating the BPMA import file for metadata completed!");
                bpmaImportFileStream.Close();
            }
            catch (System.Exception exception)
            {
                errorOccured = true;
                string message = String.Format("{0} \r\n Details:{1}", "Failed to generate the BPMA import file...", exception.Message);
                bpmaFileGenerator.AddStatus(StatusType.Error, "Generating BPMA file", message);

            }
            finally
            {
                if (bpmaImportFileStream != null)
                    bpmaImportFileStream.Close();
            }
            return errorOccured;
        }

        /// <summary>
        /// Collects the lines after the first !SECURITY_CLASSES line, up to the first empty line or
        /// end of file, and writes them as members and as children of #root. Lines before the
        /// marker are ignored; with no marker or no classes, nothing is written to the import file.
        /// </summary>
        private bool ProcessSecurityFile(StreamWriter bpmaImportFileStream, string securityFileName)
        {
            bool errorOccured = false;
            StreamReader securityFileStream = null;

            try
            {
                bpmaFileGenerator.AddStatus(StatusType.Information, "Generating BPMA file", "Generating the BPMA import file for security...");

                bool readSecurityClasses = false;
                StringCollection securityClasses = new StringCollection();

                securityFileStream = new StreamReader(securityFileName);
                // Peek returns -1 at end of file, which ends the loop when no empty line closes
                // the section.
                while (securityFileStream.Peek() >= 0)
                {
                    if (readSecurityClasses)
                    {
                        string securityClassName = securityFileStream.ReadLine();

                        // an empty line signals the end of the security class section...
                        if (securityClassName.Length <= 0)
                            break;

                        // add this security class...
                        securityClasses.Add(securityClassName);
                    }
                    else
                    {
                        string line = securityFileStream.ReadLine();
                        if( line == "!SECURITY_CLASSES" )
                        {
                            readSecurityClasses = true;
                        }
                    }
                }

                // Makes two passes over the list: first the member names, then each name again as
                // a child of #root.
                if (securityClasses.Count > 0)
                {
                    // write the Security Classes dimension info...
                    bpmaImportFileStream.WriteLine("!Members=" + dimensionPrefix + "SecurityClass");
                    bpmaImportFileStream.WriteLine("'Name");
                    for (int i = 0; i < securityClasses.Count; i++)
                    {
                        bpmaImportFileStream.WriteLine(securityClasses[i]);
                    }
                    bpmaImportFileStream.WriteLine();

                    // write the security hierarchy info...  all members have the same parent...
                    bpmaImportFileStream.WriteLine("!Hierarchies=" + dimensionPrefix + "SecurityClass");
                    bpmaImportFileStream.WriteLine("'Parent;Child");
                    for (int i = 0; i < securityClasses.Count; i++)
                    {
                        bpmaImportFileStream.WriteLine("#root;" + securityClasses[i]);
                    }
                    bpmaImportFileStream.WriteLine();
                }
                securityFileStream.Close();

                bpmaFileGenerator.AddStatus(StatusType.Information, "Generating BPMA file", "Generating the BPMA import file for security completed!");
            }
            catch(System.Exception exception)
            {
                errorOccured = true;
                string message = String.Format("{0} \r\n Details:{1}", "Failed to generate the BPMA import file...", exception.Message);
                bpmaFileGenerator.AddStatus(StatusType.Error, "Generating BPMA file", message);
			}	
            finally
            {
                if (securityFileStream != null)
                    securityFileStream.Close();
            }
		
			return errorOccured;
		}

        /// <summary>
        /// Reads the whole profile into memory and lets HFMProfileReader extract languages, the
        /// year range, frequency views and calendar periods into a ProfileInformation. It then
        /// writes the Year, Period, View and Alias sections in that order.
        /// </summary>
        private bool ProcessProfileFile(StreamWriter bpmaImportFileStream, string profileFileName)
		{
			bool errorOccured	= false;
            System.IO.FileStream profileFileStream = null;

            try
            {
                bpmaFileGenerator.AddStatus(StatusType.Information, "Generating BPMA file", "Generating the BPMA import file for profile...");

                // FileShare.None keeps other processes from opening the profile while it is read.
                profileFileStream = new System.IO.FileStream(profileFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);
                System.IO.BinaryReader    binaryReader      = new System.IO.BinaryReader(profileFileStream);
                long                      profileFileLength = binaryReader.BaseStream.Length;
                byte[]                    profileData       = binaryReader.ReadBytes((int)(profileFileLength+1));

                // use HFMProfileReader to read our needed data...
                HFMProfileReader profileReader = new HFMProfileReader();
                // The reader works on this in-memory copy; the file and binary reader are closed
                // only after every section has been written.
                profileReader.SetProfileData(profileData);

				ProfileInformation profileInformation = new ProfileInformation();

                int frequencyViewCount = 0;
                int calendarHierarchyCount = 0;

                // get any and all alias/language/descriptions...
                int languageCount = 0;
                profileReader.GetLanguageCount(ref languageCount);
                // The reader's indices are 1-based, so each loop runs from 1 up to its count
                // inclusive.
                for (int i = 1; i <= languageCount; i++)
                {
                    string langDescription = null;
                    string langName = null;

                    profileReader.GetAtLanguage(i, ref langName, ref langDescription);
                    // A language's position in this list is the index used into every descriptions
                    // array, so each array needs at least one slot per language.
                    profileInformation.languages.Add(langName);
                }

                // get the start and end years...
                profileReader.GetStartEndYear(ref profileInformation.startYear, ref profileInformation.endYear);

                // get the periodic frequency views...
                profileReader.GetFrequencyViewCount(ref frequencyViewCount);
                for (int i = 1; i <= frequencyViewCount; i++)
                {
                    string parentView = null;
                    string viewName = null;
                    object lineItemComments = null;
                    object periodDescriptions = null;
                    string[] descriptions = null;

                    profileReader.GetAtFrequencyView(i, ref parentView, ref lineItemComments, ref viewName, ref periodDescriptions);

                    // Descriptions come back as an object and must be a string array for this cast
                    // to succeed.
                    descriptions = (string[])periodDescriptions;

                    profileInformation.AddView(viewName, descriptions);
                }

                // get the calendar hierarchies...
                profileReader.GetCalendarHierarchyCount(ref calendarHierarchyCount);
                // [Year] is added only when calendar periods exist. Its descriptions array holds
                // only nulls, so the alias writer skips it.
                if (calendarHierarchyCount > 0)
                {
                    // create a [Year] period as the parent for the calendar hierarchy...
                    string[] descriptions = new string[profileInformation.languages.Count];
                    profileInformation.AddPeriod("[Year]", "#root", descriptions);
                }
                
                // add the calendar hierarchy...
                for (int i = 1; i <= calendarHierarchyCount; i++)
                {
                    string tempName = null;
                    string parentName = null;
                    string yearName = null;
                    object periodDescriptions = null;

                    profileReader.GetAtCalendarHierarchy(i, ref tempName, ref periodDescriptions, ref parentName, ref yearName);

                    string[] descriptions = (string[])periodDescriptions;

                    // Each calendar period is placed under the value returned as yearName, not the
                    // one returned as parentName.
                    profileInformation.AddPeriod(tempName, yearName, descriptions);
                }

                // The order of these calls sets the order of the sections in the output file.
                WriteYearInformation(bpmaImportFileStream, profileInformation.startYear, profileInformation.endYear);
                WritePeriodInformation(bpmaImportFileStream, profileInformation);
                WriteViewInformation(bpmaImportFileStream, profileInformation);
                WriteAliasInformation(bpmaImportFileStream, profileInformation);

                // cleanup...
                binaryReader.Close();
                profileFileStream.Close();

                bpmaFileGenerator.AddStatus(StatusType.Information, "Generating BPMA file", "Generating the BPMA import file for profile completed!");
            }
            catch (System.Exception exception)
            {
                errorOccured = true;
                string message = String.Format("{0} \r\n Details:{1}", "Failed to generate the BPMA import file...", exception.Message);
                bpmaFileGenerator.AddStatus(StatusType.Error, "Generating BPMA file", message);
            }	
            finally
            {
                if (profileFileStream != null)
                    profileFileStream.Close();
            }
		
			return errorOccured;
		}

        /// <summary>
        /// Writes each year from startYear to endYear inclusive as a member and as a child of
        /// #root. Example: 10 and 12 give members 10, 11 and 12 and lines #root;10 to #root;12. If
        /// startYear is above endYear, only the headers and blank lines are written.
        /// </summary>
        private void WriteYearInformation(StreamWriter bpmaImportFileStream, int startYear, int endYear)
        {
            bpmaImportFileStream.WriteLine("!Members=" + dimensionPrefix + "Year");
            bpmaImportFileStream.WriteLine("'Name");
            for (int i = startYear; i <= endYear; i++)
            {
                bpmaImportFileStream.WriteLine(i.ToString());
            }
            bpmaImportFileStream.WriteLine();

            bpmaImportFileStream.WriteLine("!Hierarchies=" + dimensionPrefix + "Year");
            bpmaImportFileStream.WriteLine("'Parent;Child");
            for (int i = startYear; i <= endYear; i++)
            {
                bpmaImportFileStream.WriteLine("#root;" + i.ToString());
            }
            bpmaImportFileStream.WriteLine();
        }

        /// <summary>
        /// Writes periods in the order they were added, each with Y in DefaultParent, then
        /// parent;child lines, then one Alias line per description keyed by the language at the
        /// same index. Example: period Q1 with an English description First quarter gives
        /// Alias;Q1;English;First quarter followed by one space.
        /// </summary>
        private void WritePeriodInformation(StreamWriter bpmaImportFileStream, ProfileInformation profileInformation)
        {
            bpmaImportFileStream.WriteLine("!Members=" + dimensionPrefix +"Period");
            bpmaImportFileStream.WriteLine("'Name;DefaultParent");
            for (int i = 0; i < profileInformation.periods.Count; i++)
            {
                bpmaImportFileStream.WriteLine(profileInformation.periods[i].itemName + ";Y");
            }
            bpmaImportFileStream.WriteLine();

            bpmaImportFileStream.WriteLine("!Hierarchies=" + dimensionPrefix + "Period");
            bpmaImportFileStream.WriteLine("'Parent;Child");
            for (int i = 0; i < profileInformation.periods.Count; i++)
            {
                bpmaImportFileStream.WriteLine(profileInformation.periods[i].parentName + ";" + profileInformation.periods[i].itemName);
            }
            bpmaImportFileStream.WriteLine();

            bpmaImportFileStream.WriteLine("!PropertyArray=" + dimensionPrefix + "Period");
            bpmaImportFileStream.WriteLine("'Property;Name;Key;Value");
            for (int i = 0; i < profileInformation.periods.Count; i++)
            {
                for (int j = 0; j < profileInformation.languages.Count; j++)
                {
                    // Null and empty descriptions are both skipped, so a language with no text for
                    // an item gets no alias line.
                    if (profileInformation.periods[i].descriptions[j] != null && profileInformation.periods[i].descriptions[j] != "")
                    {
                        bpmaImportFileStream.WriteLine("Alias;" + profileInformation.periods[i].itemName + ";" + profileInformation.languages[j] + ";" + profileInformation.periods[i].descriptions[j] + " ");
                    }
                }
            }
            bpmaImportFileStream.WriteLine();
        }

        /// <summary>
        /// Same three sections as WritePeriodInformation, but the member lines have no
        /// DefaultParent column.
        /// </summary>
        private void WriteViewInformation(StreamWriter bpmaImportFileStream, ProfileInformation profileInformation)
        {
            bpmaImportFileStream.WriteLine("!Members=" + dimensionPrefix + "View");
            bpmaImportFileStream.WriteLine("'Name");
            for (int i = 0; i < profileInformation.views.Count; i++)
            {
                bpmaImportFileStream.WriteLine(profileInformation.views[i].itemName);
            }
            bpmaImportFileStream.WriteLine();

            bpmaImportFileStream.WriteLine("!Hierarchies=" + dimensionPrefix + "View");
            bpmaImportFileStream.WriteLine("'Parent;Child");
            for (int i = 0; i < profileInformation.views.Count; i++)
            {
                bpmaImportFileStream.WriteLine(profileInformation.views[i].parentName + ";" + profileInformation.views[i].itemName);
            }
            bpmaImportFileStream.WriteLine();

            bpmaImportFileStream.WriteLine("!PropertyArray=" + dimensionPrefix + "View");
            bpmaImportFileStream.WriteLine("'Property;Name;Key;Value");
            for (int i = 0; i < profileInformation.views.Count; i++)
            {
                for (int j = 0; j < profileInformation.languages.Count; j++)
                {
                    if (profileInformation.views[i].descriptions[j] != null && profileInformation.views[i].descriptions[j] != "")
                    {
                        bpmaImportFileStream.WriteLine("Alias;" + profileInformation.views[i].itemName + ";" + profileInformation.languages[j] + ";" + profileInformation.views[i].descriptions[j] + " ");
                    }
                }
            }
            bpmaImportFileStream.WriteLine();
        }

        /// <summary>
        /// Lists the profile languages as members of the Alias dimension, all directly under #root,
        /// in the order they were read from the profile.
        /// </summary>
        private void WriteAliasInformation(StreamWriter bpmaImportFileStream, ProfileInformation profileInformation)
        {
            bpmaImportFileStream.WriteLine("!Members=" + dimensionPrefix + "Alias");
            bpmaImportFileStream.WriteLine("'Name");
            for (int i = 0; i < profileInformation.languages.Count; i++)
            {
                bpmaImportFileStream.WriteLine(profileInformation.languages[i]);
            }
            bpmaImportFileStream.WriteLine();

            bpmaImportFileStream.WriteLine("!Hierarchies=" + dimensionPrefix +"Alias");
            bpmaImportFileStream.WriteLine("'Parent;Child");
            for (int i = 0; i < profileInformation.languages.Count; i++)
            {
                bpmaImportFileStream.WriteLine("#root;" + profileInformation.languages[i]);
            }
            bpmaImportFileStream.WriteLine();
        }
	}
}
