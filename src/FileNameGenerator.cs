/*
 * Builds an export file name for one Tekla model part from a mask string. The mask is a
 * semicolon-separated list of entries, and each entry holds a comma-separated attribute, property
 * name and length code. GetExportFileName splits the mask, turns each length code into a character
 * limit through FileNameForm, and asks GetTeklaData for the text of each entry. That text comes
 * from the part's report or user properties or from fixed resource strings, and is trimmed to the
 * limit before the pieces are joined in mask order.
 */
namespace CS_Advanced_Model_Labels
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using Tekla.Structures.Model;
    using Tekla.Structures.Model.UI;
    using TSM = Tekla.Structures.Model;

    /// <summary>
    /// Keeps the part, the mask and a counter given to the constructor; every GetExportFileName
    /// call reads the part's properties again, so the name follows the current model state.
    /// </summary>
    public class FileNameGenerator
    {
        private TSM.Part part;
        private String fileNameMaskPartsString = String.Empty;
        private int counter;

        public FileNameGenerator(TSM.Part part, string fileNameMaskPartsString, int counter)
        {
            this.part = part;
            this.fileNameMaskPartsString = fileNameMaskPartsString;
            this.counter = counter;
        }

        /// <summary>
        /// Returns the first signed decimal number, with an optional exponent, found anywhere in
        /// the text, or an empty string when there is none; for example "L12" gives "12" and
        /// "x-3.5e2" gives "-3.5e2".
        /// </summary>
        public static string ExtractNumber(string subjectString)
        {
            var m = Regex.Match(subjectString, @"[-+]?\d*\.?\d+([eE][-+]?\d+)?");

            return m.Value;
        }

        /// <summary>
        /// Searches the project's string user properties, then its integer ones, then its double
        /// ones, so a key present in several tables takes the string value; a key found in none
        /// gives an empty string.
        /// </summary>
        private string GetProjectData(string attr, ProjectInfo projectInfo)
        {
            Hashtable[] properties = new Hashtable[]
                                         {
                                             new Hashtable(), new Hashtable(), new Hashtable()
                                         };

            projectInfo.GetStringUserProperties(ref properties[0]);
            projectInfo.GetIntegerUserProperties(ref properties[1]);
            projectInfo.GetDoubleUserProperties(ref properties[2]);

            if (properties[0].ContainsKey(attr))
            {
                return (String)properties[0][attr];
            }
            else if (properties[1].ContainsKey(attr))
            {
                return properties[1][attr].ToString();
            }
            else if (properties[2].ContainsKey(attr))
            {
                return properties[2][attr].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Chooses the text for one mask entry by its attribute name, then applies the length
        /// limit; any exception is shown in a message box and the text "ERROR" is returned, which
        /// then becomes part of the file name.
        /// </summary>
        private string GetTeklaData(Tekla.Structures.Model.Part part, string attr, string propertyName, int length)
        {
            try
            {
                string result = string.Empty;

                switch (attr)
                {
                    case MyResources.StringCommonAssemblyPrefix:
                        part.GetReportProperty(MyResources.RepPropCommonAssemblyPrefix, ref result);
                        break;
                    case MyResources.StringSynchronizedPrefixForParts:
                        part.GetReportProperty(MyResources.RepPropCommonPartPrefix, ref result);
                        break;
                    // The piece mark is read from the part's user properties first; a double value
                    // is rounded to a whole number and written with invariant culture, so no
                    // culture-specific decimal or group separators reach the name.
                    case MyResources.StringPieceMark:
                        Hashtable hashtablePieceMark = new Hashtable();
                        ArrayList arrayListPieceMark = new ArrayList();
                        arrayListPieceMark.Add(propertyName);

                        part.GetAllUserProperties(ref hashtablePieceMark);
                        if (hashtablePieceMark.ContainsKey(propertyName))
                        {
                            if (hashtablePieceMark[propertyName].GetType() == typeof(double))
                            {
                                result = Math.Round((Double)hashtablePieceMark[propertyName]).ToString(System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                result = hashtablePieceMark[propertyName].ToString();
                            }
                        }
                        else
                        {
                            hashtablePieceMark.Clear();
                            // When no user property matches, the same property name is requested
                            // as a string, double and integer report property.
                            part.GetAllReportProperties(arrayListPieceMark, arrayListPieceMark, arrayListPieceMark, ref hashtablePieceMark);
                            // Only a non-empty result table is read; when nothing came back, the
                            // result stays empty.
                            if (hashtablePieceMark.Count > 0)
                            {
                                if (hashtablePieceMark[propertyName].GetType() == typeof(double))
                                {
                                    result = Math.Round((Double)hashtablePieceMark[propertyName]).ToString(System.Globalization.CultureInfo.InvariantCulture);
                                }
                                else
                                {
                                    result = hashtablePieceMark[propertyName].ToString();
                                }
                            }
                        }

                        break;
                    case MyResources.StringActualMasterPartCount:
                        int partCount = 0;
                        // Reads the field rather than the parameter; GetExportFileName passes the
                        // field, so both refer to the same part there.
                        this.part.GetReportProperty("PART_CHARACTERISTICS.NUMBER.OF.ASSEMBLY.MAIN.PARTS", ref partCount);
                        result = partCount.ToString();
                        break;
                    case MyResources.StringNo:
                        // For this attribute the property name itself is used as literal text.
                        result = propertyName;
                        break;
                    case MyResources.StringAbbreviationColonForEnglish:
                        result = MyResources.AbbreviationColonForEnglish;
                        break;
                    case MyResources.StringAbbreviationColonForGerman:
                        result = MyResources.AbbreviationColonForGerman;
                        break;
                    case MyResources.StringAbbreviationForSolid:
                        result = MyResources.AbbreviationForSolid;
                        break;
                    // An unrecognised attribute gives an empty string and adds nothing to the
                    // name.
                    default:
                        break;
                }

                // Every mask separator is removed before truncation, so the limit counts only the
                // characters that remain.
                result = result.Replace(MyResources.FileNameMaskSeparator, "");

                // With a limit of 3, a value of "B1234" becomes "B12".
                if (result.Length > length)
                {
                    return result.Substring(0, length);
                }
                else
                {
                    return result;
                }
            }
            catch (Exception exception)
            {
                System.Windows.Forms.MessageBox.Show(exception.ToString());
                return "ERROR";
            }
        }

        public String GetExportFileName()
        {
            StringBuilder builder = new StringBuilder();

            #region Create "parts"-information from mask

            // A null or empty mask produces an empty file name.
            if (!String.IsNullOrEmpty(this.fileNameMaskPartsString))
            {
                List<string> parts = this.fileNameMaskPartsString.Split(new char[] { ';' }).ToList();
                foreach (string maskEntry in parts)
                {
                    // Each entry needs at least three comma-separated fields; with fewer, the
                    // indexing below throws, and this method does not catch it.
                    List<String> info = maskEntry.Split(',').ToList();

                    string attributeName = info[0].Equals(MyResources.StringSourceSpecificationPlaceholder)
                                                    ? string.Empty
                                                    : info[0];
                    string propertyName = info[1].Equals(MyResources.StringSourceSpecificationPlaceholder) ? string.Empty : info[1];

                    int length = 0;
                    // A placeholder, or a code with no number in it, gives the
                    // FileNameForm.cTextBoxMaxValue limit. Otherwise the number is used as an
                    // index into FileNameForm.cLength, and the number found in that entry becomes
                    // the limit: code "2" reads cLength[2], and if that entry contains "8" the
                    // limit is 8.
                    if (info[2].Equals(MyResources.StringSourceSpecificationPlaceholder))
                    {
                        length = FileNameForm.cTextBoxMaxValue;
                    }
                    else
                    {
                        string tempstring = ExtractNumber(info[2]);
                        if (String.IsNullOrEmpty(tempstring))
                        {
                            length = FileNameForm.cTextBoxMaxValue;
                        }
                        else
                        {
                            length = String.IsNullOrEmpty(ExtractNumber(FileNameForm.cLength[Int32.Parse(tempstring)])) ? FileNameForm.cTextBoxMaxValue : Int32.Parse(ExtractNumber(FileNameForm.cLength[Int32.Parse(ExtractNumber(info[2]))]));
                        }
                    }

                    // The pieces are appended with no separator between entries.
                    string sThisPart = GetTeklaData(this.part, attributeName, propertyName, length);

                    builder.Append(sThisPart);
                }
            }

            #endregion

            return builder.ToString();
        }
    }
}
