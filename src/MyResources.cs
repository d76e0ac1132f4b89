namespace CS_Advanced_Model_Labels
{
    /// <summary>
    /// Entry names, report property names and texts of the export file name generator.
    /// </summary>
    public static class MyResources
    {
        #region Mask entry names
        public const string StringCommonAssemblyPrefix = "CommonAssemblyPrefix";
        public const string StringSynchronizedPrefixForParts = "SynchronizedPrefixForParts";
        public const string StringPieceMark = "PieceMark";
        public const string StringActualMasterPartCount = "ActualMasterPartCount";
        public const string StringNo = "No";
        public const string StringAbbreviationColonForEnglish = "AbbreviationColonForEnglish";
        public const string StringAbbreviationColonForGerman = "AbbreviationColonForGerman";
        public const string StringAbbreviationForSolid = "AbbreviationForSolid";
        #endregion

        #region Report properties
        public const string RepPropCommonAssemblyPrefix = "ASSEMBLY_PREFIX";
        public const string RepPropCommonPartPrefix = "PART_PREFIX";
        #endregion

        #region Texts
        public const string AbbreviationColonForEnglish = "No:";
        public const string AbbreviationColonForGerman = "Nr:";
        public const string AbbreviationForSolid = "S";
        /// <summary>taken out of every value of the name</summary>
        public const string FileNameMaskSeparator = "_";
        /// <summary>an unset field, written as FileNameForm writes it</summary>
        public const string StringSourceSpecificationPlaceholder = Strings.Null;
        #endregion
    }
}
