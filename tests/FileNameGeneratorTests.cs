/*
 * These tests build parts from temporary model files through the same selector the example program
 * uses, then check the names that FileNameGenerator makes from masks. The masks are lists of
 * semicolon-separated parts, each an entry name, a text and a combo index. The tests cover report
 * and user properties, rounding, taking out the separator, and cutting to a length.
 */
namespace CS_Advanced_Model_Labels.Tests
{
    using System;
    using System.Collections;
    using System.IO;
    using Tekla.Structures.Model;
    using Tekla.Structures.Model.UI;
    using Xunit;

    public class FileNameGeneratorTests
    {
        /// <summary>The parts of a stand-in model of the given lines, as the example reads them.</summary>
        private static ArrayList SelectedParts(params string[] lines)
        {
            string model = Path.GetTempFileName();
            File.WriteAllLines(model, lines);
            // TS_MODEL is left set after the file is deleted, which later calls to this helper
            // overwrite.
            Environment.SetEnvironmentVariable("TS_MODEL", model);
            ArrayList parts = new ArrayList();
            IEnumerator selected = new ModelObjectSelector().GetSelectedObjects();
            while (selected.MoveNext())
            {
                parts.Add(selected.Current);
            }

            File.Delete(model);
            return parts;
        }

        [Fact]
        public void GivesEachSelectedPartItsName()
        {
            ArrayList parts = SelectedParts(
                "ASSEMBLY_PREFIX=B;PART_PREFIX=p;PART_CHARACTERISTICS.NUMBER.OF.ASSEMBLY.MAIN.PARTS=1",
                "ASSEMBLY_PREFIX=C;PART_PREFIX=q;PART_CHARACTERISTICS.NUMBER.OF.ASSEMBLY.MAIN.PARTS=3");
            string mask = "CommonAssemblyPrefix,null,null;No,-,null;SynchronizedPrefixForParts,null,null;ActualMasterPartCount,null,null;AbbreviationForSolid,null,null";

            // B, then the No text "-", then p, the main part count 1, and S give B-p1S. The
            // counter passed in does not appear in the name.
            Assert.Equal("B-p1S", new FileNameGenerator((Part)parts[0], mask, 1).GetExportFileName());
            Assert.Equal("C-q3S", new FileNameGenerator((Part)parts[1], mask, 2).GetExportFileName());
        }

        private static string NameOf(string part, string mask)
        {
            return new FileNameGenerator((Part)SelectedParts(part)[0], mask, 1).GetExportFileName();
        }

        [Fact]
        public void ThePieceMarkIsTheRoundedUserPropertyElseTheReportProperty()
        {
            // 12.6 is read as a double and rounded to 13, and the user property wins over the
            // report MARK. In the next case, 7.4 rounds to 7, and the text AB-4 is kept as it is.
            Assert.Equal("13", NameOf("user.MARK=12.6;MARK=X", "PieceMark,MARK,null"));
            Assert.Equal("7", NameOf("MARK=7.4", "PieceMark,MARK,null"));
            Assert.Equal("AB-4", NameOf("MARK=AB-4", "PieceMark,MARK,null"));
        }

        [Fact]
        public void TheSeparatorIsTakenOutOfEveryValue()
        {
            // The underscore separator is taken out of C_1, leaving C1.
            Assert.Equal("C1", NameOf("ASSEMBLY_PREFIX=C_1", "CommonAssemblyPrefix,null,null"));
        }

        [Fact]
        public void AValueIsCutToTheNumberOfItsLengthItemUnlessNoneIsSet()
        {
            const string text = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            // Combo index 2 selects a length item reading 20, so the 26 letters are cut to their
            // first 20. With a null or zero index the text is kept whole, while a null text or an
            // empty mask gives an empty name.
            Assert.Equal("ABCDEFGHIJKLMNOPQRST", NameOf("PART_PREFIX=p", "No," + text + ",2"));
            Assert.Equal(text, NameOf("PART_PREFIX=p", "No," + text + ",null"));
            Assert.Equal(text, NameOf("PART_PREFIX=p", "No," + text + ",0"));
            Assert.Equal(string.Empty, NameOf("PART_PREFIX=p", "No,null,null"));
            Assert.Equal(string.Empty, NameOf("PART_PREFIX=p", string.Empty));
        }
    }
}
