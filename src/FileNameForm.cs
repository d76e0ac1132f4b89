/*
 * Holds the data side of a dialog where a file name mask is built by placing copies of mask
 * buttons into the preview panel LabelPanel. Each preview entry is a Panel holding a Button whose
 * Tag names the source mask, and it may also hold a TextBox and a ComboBox. ExportFileNameMask
 * walks those panels in order and joins each entry's rendered text. FileNameMaskPartsString saves
 * the same entries as a delimited string and rebuilds them through ReplaceButtonCreation. A Tekla
 * Structures exit event closes the form through closeDialogDelegate.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using System.Collections.Generic;
using cs_net_lib;

namespace CS_Advanced_Model_Labels
{
    public partial class FileNameForm
    {
        #region Variables

        /// <summary>
        /// Signature of closeDialogDelegate; takes nothing and returns nothing.
        /// </summary>
        public delegate void CloseDialog();
        /// <summary>
        /// Chooses how GetDropIndex reads the drop point: OutsidePanel when a palette mask is
        /// copied into the preview, InsidePanel when an entry is reordered within it.
        /// </summary>
        private enum DragAndDropHandler { OutsidePanel, InsidePanel}
        /// <summary>
        /// Used as the no-limit length whenever no number can be read; 32767 is also the default
        /// TextBox.MaxLength.
        /// </summary>
        public const int cTextBoxMaxValue = 32767;
        public const string cTextNull = "null";
        /// <summary>
        /// Set in the constructor to CloseMyDialog and invoked when Tekla Structures reports that
        /// it is exiting.
        /// </summary>
        public CloseDialog closeDialogDelegate;

        private const int cMinValue = 0;
        private const string cPanelPrefix = "p";
        private const string cTextBoxPrefix = "tb";
        private const string cButtonPrefix = "btn";
        private const string cComboBoxPrefix = "cb";
        private const string cValueMember = "Value";

        /// <summary> counter used for the names of created controls</summary>
        private int iReplaceBtn = 0;
        /// <summary> padding added to the measured button width</summary>
        private const int cPaddingWidth = 10;
        /// <summary>text length</summary>
        public static readonly string[] cLength = { Strings.Underscore, Strings.cZero, Strings.cTwenty, Strings.cThirty, Strings.cTwentyNine, Strings.cThirtyNine, Strings.cTwentyEight, Strings.cThirtyEight, Strings.cTwentySeven, Strings.cThirtySeven, Strings.cTwentySix, Strings.cThirtySix, Strings.cTwentyFive, Strings.cThirtyFive };
        /// <summary>width of a button that takes a text value</summary>
        private const int cTextBoxSize = 160;
        /// <summary>Event control</summary>
        private Events TeklaEvents;
        /// <summary>Translation table of the dialog texts</summary>
        private CSLocalization Localization;
        /// <summary>Masks that take a text value</summary>
        private readonly string[] textValueMasks = { Strings.Cast_Unit_Mark, Strings.Position_Number, Strings.String, Strings.Suffix };
        /// <summary>Masks of the control panel</summary>
        private readonly string[] controlPanelMasks = { Strings.File_Name, Strings.Prefix, Strings.Assemble_Mark };
        #endregion

        #region Get properties

        /// <summary>
        /// Builds the exported name by joining, in preview order, the text FileNameMakerFromButton
        /// gives for each entry. Entries whose Tag matches no case add nothing, and an empty
        /// preview yields an empty string.
        /// </summary>
        public string ExportFileNameMask
        {
            get
            {
                // temporary variable to control sequence of the file label name.
                StringBuilder tempBuffer = new StringBuilder();

                // Every child of LabelPanel is expected to be a Panel; the cast throws for
                // anything else.
                foreach (Control control in this.LabelPanel.Controls)
                {
                    Panel panelControl = (Panel)control;
                    Button btn = (Button)GetControlFromType(typeof(Button), panelControl.Controls);
                    TextBox textBoxControl = (TextBox)GetControlFromType(typeof(TextBox), panelControl.Controls);
                    ComboBox comboBoxControl = (ComboBox)GetControlFromType(typeof(ComboBox), panelControl.Controls);
                    // When a combo box exists it must have a selected item, and the number read
                    // from that item becomes the length limit. Without a combo box the limit falls
                    // back to cTextBoxMaxValue, so the text is not cut in practice.
                    string selectedValue = comboBoxControl == null ? string.Empty : ExtractNumber(comboBoxControl.SelectedItem.ToString());
                    int value = string.IsNullOrEmpty(selectedValue) ? cTextBoxMaxValue : int.Parse(selectedValue);
                    string text = textBoxControl == null ? string.Empty : textBoxControl.Text;
                    // Only Position_Number entries use the limit; for example the text ABCDEFG
                    // with a limit of 3 becomes ABC.
                    tempBuffer.Append(FileNameMakerFromButton(btn, text, value));
                }
                return tempBuffer.ToString();
            }
        }

        /// <summary>
        /// Serialises the preview as one Strings.MaskPartFormat entry per panel and restores it
        /// from such a string. The setter splits parts on ';' and fields on ',', so saved text must
        /// contain neither character.
        /// </summary>
        public string FileNameMaskPartsString
        {
            get
            {
                StringBuilder tempBuffer = new StringBuilder();
                foreach (Control control in this.LabelPanel.Controls)
                {
                    Panel panelControl = (Panel)control;
                    Button btn = (Button)GetControlFromType(typeof(Button), panelControl.Controls);
                    TextBox textBoxControl = (TextBox)GetControlFromType(typeof(TextBox), panelControl.Controls);
                    ComboBox comboBoxControl = (ComboBox)GetControlFromType(typeof(ComboBox), panelControl.Controls);
                    // The fields are the source mask name from the button Tag, the text box text
                    // and the combo SelectedIndex, each replaced by Strings.Null when that control
                    // is absent.
                    tempBuffer.AppendFormat(Strings.MaskPartFormat, btn.Tag, (textBoxControl == null ? Strings.Null : textBoxControl.Text), (comboBoxControl == null ? Strings.Null : comboBoxControl.SelectedIndex.ToString()));
                }

                // Removes the trailing separators, so an empty preview gives an empty string.
                return tempBuffer.ToString().TrimEnd(new char[] { ';' });
            }
            set
            {
                // Null or empty leaves the preview as it is. Otherwise parts are appended after
                // any panels already in LabelPanel; existing panels are not removed, so setting
                // twice duplicates the entries.
                if (!string.IsNullOrEmpty(value))
                {

                    // Split the delimited parts
                    foreach (string part in value.Split(';').ToList())
                    {
                        // Separate the details of a part.
                        List<string> partDetails = part.Split(',').ToList();

                        // Differentiate between control panel and system panel
                        Control.ControlCollection panel = null;
                        // The mask name decides which palette holds the source button to copy.
                        if (controlPanelMasks.Contains(partDetails[0]))
                        {
                            panel = this.controlPanel.Controls;
                        }
                        else
                        {
                            panel = this.systemPanel.Controls;
                        }

                        //  actual button matching with the text value
                        Panel newPanel = null;
                        // Find searches nested panels by name. A part with an unknown tag creates
                        // no element, so its text and combo index are skipped too.
                        if (panel.Find(partDetails[0], true).Length > 0)
                        {
                            // A fresh copy is built exactly as when the mask is dragged in, so
                            // restored entries get the same size, drag handler and text box.
                            newPanel = ReplaceButtonCreation((Button)panel.Find(partDetails[0], true)[0]);
                        }

                        // Text to format
                        TextBox txt = null;
                        // Every part needs at least three fields here. A second field of
                        // Strings.Null means that no text was saved.
                        if (newPanel != null && !partDetails[1].Equals(Strings.Null))
                        {
                            txt = (TextBox)GetControlFromType(typeof(TextBox), newPanel.Controls);
                            txt.Text = partDetails[1];
                            // The third field is the combo index. Its number picks an entry of
                            // cLength, which has 14 entries, so it must lie from 0 to 13. The
                            // number read from that entry becomes MaxLength, or cTextBoxMaxValue
                            // when none is found.
                            string selectedValue = ExtractNumber(partDetails[2]);
                            if (string.IsNullOrEmpty(selectedValue))
                            {
                                // No index was found, so the text gets no practical limit.
                                txt.MaxLength = cTextBoxMaxValue;
                            }
                            else
                            {
                                txt.MaxLength = string.IsNullOrEmpty(ExtractNumber(cLength[int.Parse(selectedValue)])) ? cTextBoxMaxValue : int.Parse(ExtractNumber(cLength[int.Parse(selectedValue)]));
                            }
                            newPanel.Controls.Add(txt);
                        }
                        // Select the ComboBox option
                        ComboBox cb = null;
                        if (newPanel != null && !partDetails[2].Equals(Strings.Null))
                        {
                            string selectedValue = ExtractNumber(partDetails[2]);
                            int index = string.IsNullOrEmpty(selectedValue) ? cTextBoxMaxValue : int.Parse(selectedValue);
                            cb = (ComboBox)GetControlFromType(typeof(ComboBox), newPanel.Controls);
                            cb.SelectedIndex = index;
                            newPanel.Controls.Add(cb);
                            // The handler is attached only when a text box was restored, because
                            // ComboBox_Changed writes to that text box's MaxLength.
                            if (txt != null)
                            {
                                cb.SelectedIndexChanged += new EventHandler(ComboBox_Changed);
                            }
                        }
                        // Parts whose mask name was not found in either palette are dropped.
                        if (newPanel != null){ this.LabelPanel.Controls.Add(newPanel);}
                    }
                }
            }
        }

        #endregion

        #region Form Close handlers
        /// <summary>
        /// Invoke runs Close on the thread that owns the form, which WinForms requires when the
        /// call comes from another thread.
        /// </summary>
        public void CloseMyDialog()
        {
            Invoke(new MethodInvoker(this.Close));
        }

        /// <summary>
        /// Subscribed in the constructor; closes the dialog through closeDialogDelegate.
        /// </summary>
        private void OnTeklaStructuresExit()
        {
            closeDialogDelegate.Invoke();

        }
        #endregion
    }
}
