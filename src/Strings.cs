namespace CS_Advanced_Model_Labels
{
    /// <summary>
    /// Constant texts of the file name mask dialog.
    /// </summary>
    public static class Strings
    {
        #region Mask names
        // A mask name is the Name of its source button, which a preview copy keeps as its Tag.
        public const string File_Name = "btnFileName";
        public const string Prefix = "btnPrefix";
        public const string Assemble_Mark = "btnAssembleMark";
        public const string Post_String = "btnPostString";
        public const string Pre_String = "btnPreString";
        public const string Prefix_String = "btnPrefixString";
        public const string Position_Number = "btnPositionNumber";
        public const string String = "btnString";
        // Masks with no button in this dialog.
        public const string Cast_Unit_Mark = "btnCastUnitMark";
        public const string Suffix = "btnSuffix";
        public const string Component_Name = "btnComponentName";
        public const string Label = "btnLabel";
        public const string Part_Mark = "btnPartMark";
        #endregion

        #region Formats
        public const string Null = FileNameForm.cTextNull;
        /// <summary>tag, text and combo index of one element</summary>
        public const string MaskPartFormat = "{0},{1},{2};";
        /// <summary>the integer in a length item</summary>
        public const string RegularExpressionText = @"\d+";
        public const string Underscore = "_";
        public const string UnderScoreFormat = "{0}_{1}";
        public const string cBtnNameFormat = "{0}_{1}";
        public const string AssociativeControlName = "{1}{0}";
        public const string TitleFormat = "{0}";
        #endregion

        #region Length items
        public const string cZero = "0";
        public const string cTwenty = "20";
        public const string cThirty = "30";
        public const string cTwentyNine = "29";
        public const string cThirtyNine = "39";
        public const string cTwentyEight = "28";
        public const string cThirtyEight = "38";
        public const string cTwentySeven = "27";
        public const string cThirtySeven = "37";
        public const string cTwentySix = "26";
        public const string cThirtySix = "36";
        public const string cTwentyFive = "25";
        public const string cThirtyFive = "35";
        #endregion

        #region Control names
        public const string PanelBase = "pnlBase";
        public const string Button = "btn";
        public const string Empty = "";
        public const string ComboBox = "cb";
        public const string TextBox = "tb";
        #endregion

        #region Translation
        /// <summary>key of the window title in the translation table</summary>
        public const string cTitle = "FileNameFormTitle";
        /// <summary>file name of the translation table</summary>
        public const string ResourceStrings = "ResourceStrings.txt";
        #endregion
    }
}
