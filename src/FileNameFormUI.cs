/*
 * Builds and drives the drag-and-drop editor of the dialog. The form and its three
 * FlowLayoutPanels share the same DragEnter and DragDrop handlers: systemPanel and controlPanel
 * hold the palette masks, and LabelPanel holds the preview. Pressing the left mouse button on a
 * mask starts a drag that carries its parent Panel. Dropping a palette mask into the preview adds
 * a copy built by ReplaceButtonCreation, dropping a preview entry inside the preview reorders it,
 * and dropping it on a palette or the form disposes it. GetDropIndex turns the drop point into a
 * child index, and ComboBox_Changed keeps a text box's MaxLength in step with its combo box.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using System.Globalization;
using cs_net_lib;

namespace CS_Advanced_Model_Labels
{
    public partial class FileNameForm : ApplicationFormBase
    {
        #region Local Methods
        /// <summary>
        /// Order matters: the designer controls must exist before Localize and CustomizeWindow set
        /// their texts, and the exit handler is attached before Register is called.
        /// </summary>
        public FileNameForm(Form parentForm)
        {
            InitializeComponent();
            base.InitializeForm();
            Localization = new CSLocalization(Strings.ResourceStrings);
            Localization.Localize(this);
            CustomizeWindow();
            closeDialogDelegate = new CloseDialog(this.CloseMyDialog);
            TeklaEvents = new Events();
            TeklaEvents.TeklaStructuresExit += new Tekla.Structures.Model.Events.TeklaStructuresExitDelegate(this.OnTeklaStructuresExit);
            TeklaEvents.Register();
            
        }
        
        /// <summary>
        /// Sets the localised window title.
        /// </summary>
        private void CustomizeWindow()
        {
            // The localized title is inserted into Strings.TitleFormat and replaces the designer's
            // text.
            Text = string.Format(Strings.TitleFormat, Localization.GetText(Strings.cTitle));
        }

        /// <summary>
        /// Creates a copy of the given <see cref="Button"/> inside a new panel for the preview panel
        /// </summary>
        /// <param name="sourceButton"></param>
        private Panel ReplaceButtonCreation(Button sourceButton)
        {
            // The counter rises twice per call, once for the button name and once for the panel
            // name, so no two created controls share a name. The first copy gets suffix 1 for its
            // button and 2 for its panel, and the next copy gets 3 and 4.
            iReplaceBtn++;
            Button control = new Button
            {
                Name = string.Format(Strings.cBtnNameFormat, sourceButton.Name, iReplaceBtn),
                Tag = sourceButton.Name,
                Text = sourceButton.Text,
            };
            // The Tag holds the source button's Name, which the saved string and
            // FileNameMakerFromButton read. Masks that take text get a fixed 160-pixel width so
            // the text box below them fits.
            if (textValueMasks.Contains(control.Tag.ToString()))
            {
                control.Size = new Size(cTextBoxSize, sourceButton.Size.Height);
            }
            else
            {
                // Other masks are sized to their measured text; for example a measured width of
                // 52.7 with a top padding of 0 gives 52.7 + 0 + 10, truncated to 62 pixels.
                int ReplaceButtonWidth = CalculateWidth(control.Text, control.Font, control.Padding.Top, cPaddingWidth);
                control.Size = new Size(ReplaceButtonWidth < 0 ? 2 : ReplaceButtonWidth, sourceButton.Size.Height);
            }
            // Copies need the same handler as palette buttons so they can be dragged again to
            // reorder or remove them.
            control.MouseDown += new MouseEventHandler(ControlMouseDown);
            // Create the panel for replace button to rearrange in the preview panel
            iReplaceBtn++;
            // The panel is 3 pixels wider than the button and 55 high, which leaves room for the
            // text box that CreateAssociativeTextBox places under a 23-pixel button.
            Panel pnlBtn = new Panel()
            {
                Name = string.Format(Strings.cBtnNameFormat, Strings.PanelBase, iReplaceBtn),
                Size = new Size(control.Size.Width + 3, 55),
                BorderStyle = BorderStyle.FixedSingle,
                Margin = new Padding(0),
                Controls = { control },
            };
            // Only masks outside the control panel can get a text box. CreateAssociativeTextBox
            // also checks textValueMasks. The button is already inside the panel here, so Parent is
            // that panel.
            if (!controlPanelMasks.Contains(control.Tag.ToString()))
                CreateAssociativeTextBox(control);
            return pnlBtn;
        }

        /// <summary>
        /// Extract integer from string
        /// </summary>
        /// <param name="subjectString"></param>
        /// <returns></returns>
        public static string ExtractNumber(string subjectString)
        {
            // Returns the first match of Strings.RegularExpressionText, or an empty string when
            // nothing matches. Callers treat empty as no limit and otherwise pass the result to
            // int.Parse, so a match must be a valid int.
            return Regex.Match(subjectString, Strings.RegularExpressionText).Value;
        }

        /// <summary>
        /// Returns width to be provided to newly created button
        /// </summary>
        /// <param name="sText">Button text</param>
        /// <param name="font">Button font</param>
        /// <param name="topPadding">Top padding</param>
        /// <param name="paddingWidth">Padding added to the width</param>
        /// <returns> Calculate int </returns>
        private int CalculateWidth(string sText, Font font, int topPadding, int paddingWidth)
        {
            // Measures with the form's Graphics, then adds topPadding and paddingWidth and
            // truncates the sum to int; the Graphics is released before the width is returned.
            Graphics oGraphics = CreateGraphics();
            int newWidth = (int)(oGraphics.MeasureString(sText, font).Width + topPadding + paddingWidth);
            oGraphics.Dispose();
            return newWidth;
        }

        /// <summary>
        /// get the first control of the given type from the collection
        /// </summary>
        /// <param name="ObjectType"></param>
        /// <param name="ObjectsCollection"></param>
        /// <returns></returns>
        private Control GetControlFromType(Type ObjectType, Control.ControlCollection ObjectsCollection)
        {
            // Compares exact runtime types, so subclasses of ObjectType are not matched. Returns
            // the first match in collection order, or null when there is none.
            Control ReturnObject = null;
            foreach (Control controlItem in ObjectsCollection)
            {
                if (controlItem.GetType() == ObjectType)
                {
                    ReturnObject = controlItem;
                    break;
                }
            }
            return ReturnObject;
        }

        /// <summary>
        ///  returns FileNam Mask string for the passed <see cref="Button"/> only
        /// </summary>
        /// <param name="btn">label masks</param>
        /// <param name="optionalString">Optional string</param>
        /// <param name="optionalLabelLength">Optional label length</param>
        /// <returns>FileName mask</returns>
        private string FileNameMakerFromButton(Button btn, string optionalString, int optionalLabelLength)
        {
            string sReturnString = string.Empty;
            // Each case title-cases the button text and strips Strings.Underscore; for example
            // Position number becomes Position Number before that removal. String, Cast_Unit_Mark
            // and Position_Number then join a non-empty optional text with
            // Strings.UnderScoreFormat, and a Tag that matches no case yields an empty string.
            switch (btn.Tag.ToString())
            {
                case Strings.File_Name:
                case Strings.Component_Name:
                case Strings.Assemble_Mark:
                    sReturnString = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(btn.Text).Replace(Strings.Underscore, string.Empty);
                    break;
                case Strings.String:
                    sReturnString = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(btn.Text).Replace(Strings.Underscore, string.Empty);
                    if (!string.IsNullOrEmpty(optionalString))
                        sReturnString = string.Format(Strings.UnderScoreFormat, sReturnString, optionalString);
                    break;
                case Strings.Cast_Unit_Mark:
                    sReturnString = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(btn.Text).Replace(Strings.Underscore, string.Empty);
                    if (!string.IsNullOrEmpty(optionalString))
                        sReturnString = string.Format(Strings.UnderScoreFormat, sReturnString, optionalString);
                    break;
                case Strings.Label:
                    sReturnString = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(btn.Text).Replace(Strings.Underscore, string.Empty);
                    break;
                case Strings.Part_Mark:
                    sReturnString = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(btn.Text).Replace(Strings.Underscore, string.Empty);
                    break;
                // Only this case uses optionalLabelLength: text longer than the limit is cut to
                // its first optionalLabelLength characters, so a limit of 4 turns 123456 into
                // 1234.
                case Strings.Position_Number:
                    sReturnString = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(btn.Text).Replace(Strings.Underscore, string.Empty);
                    if (!string.IsNullOrEmpty(optionalString))
                        sReturnString = string.Format(Strings.UnderScoreFormat, sReturnString, optionalString.Length > optionalLabelLength ?
                            optionalString.Substring(0, optionalLabelLength) : optionalString);
                    break;
                case Strings.Prefix:
                    sReturnString = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(btn.Text).Replace(Strings.Underscore, string.Empty);
                    break;
                case Strings.Prefix_String:
                    sReturnString = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(btn.Text).Replace(Strings.Underscore, string.Empty);
                    break;
                case Strings.Pre_String:
                    sReturnString = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(btn.Text).Replace(Strings.Underscore, string.Empty);
                    break;
                case Strings.Post_String:
                    sReturnString = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(btn.Text).Replace(Strings.Underscore, string.Empty);
                    break;
            }
            return sReturnString;
        }

        /// <summary>
        /// Create a TextBox const.
        /// </summary>
        /// <param name="sourceControl">Create a textbox for a <see cref="Button"/>.</param>
        private void CreateAssociativeTextBox(Button sourceControl)
        {
            // The key is built from the button name, with Strings.Button replaced by
            // Strings.Empty, combined with Strings.ComboBox through AssociativeControlName. Parent
            // must already be set, otherwise this line throws.
            bool comboBoxExists = sourceControl.Parent.Controls.ContainsKey(string.Format(Strings.AssociativeControlName,
                sourceControl.Name.Replace(Strings.Button, Strings.Empty), Strings.ComboBox));

            // No text box is added when such a control already exists or when the mask does not
            // take text.
            if (comboBoxExists || !textValueMasks.Contains(sourceControl.Tag.ToString()))
                return;

            TextBox newItem = new TextBox();
            newItem.Name = string.Format(Strings.AssociativeControlName, sourceControl.Name, Strings.TextBox);
            // For a 160 by 23 button at (0, 0), the box is 155 wide at (1, 28) and ends at 48,
            // inside the 55-pixel panel.
            newItem.Size = new Size(sourceControl.Size.Width - 5, 20);
            newItem.Location = new Point(sourceControl.Location.X + 1, sourceControl.Location.Y + sourceControl.Size.Height + 5);
            sourceControl.Parent.Controls.Add(newItem);
        }

        /// <summary>
        /// Gets index based on the coordinates of the mouse
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="control"></param>
        /// <param name="index"></param>
        /// <param name="controlRight"></param>
        /// <param name="mousePosX"></param>
        /// <returns></returns>
        private int GetDropIndex(DragAndDropHandler flag, Control control, int index, int controlRight, int mousePosX)
        {
            // Both cases compare the mouse X with the midpoint of the child under the cursor. With
            // no child, the index is returned unchanged, and that is -1 for a drop on empty space.
            switch (flag)
            {
                case DragAndDropHandler.InsidePanel:
                    if (control != null)
                    {
                        // Example: a child at X 100 with width 60 has its midpoint at 130. A mouse
                        // X of 110 keeps index when the dragged panel's right edge lies beyond
                        // 110, and otherwise gives index - 1. A mouse X of 150 gives index + 1
                        // when that edge lies beyond 150, and otherwise index.
                        int controlMidPoint = control.Location.X + control.Size.Width / 2;
                        if (mousePosX <= controlMidPoint)
                        {
                            return controlRight > mousePosX ? index : (index - 1);
                        }
                        return controlRight > mousePosX ? (index + 1) : index;
                    }
                    break;
                case DragAndDropHandler.OutsidePanel:
                    if (control != null)
                    {
                        Point controlPos = control.Location;
                        int controlMidPointRight = controlPos.X + control.Size.Width / 2;
                        // A drop on the right half of the child inserts after it, otherwise at its
                        // index; controlRight plays no part here.
                        if (mousePosX > controlMidPointRight)
                            return(index + 1);
                    }
                    break;
            }
            return index;
        }
        #endregion

        #region Windows handlers

        /// <summary>
        /// Close okay button
        /// </summary>
        /// <param name="sender">Okay Window handler</param>
        /// <param name="e">EventArgs e</param>
        private void OK(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it.
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Cancel button
        /// </summary>
        /// <param name="sender">Window handler</param>
        /// <param name="e">EventArgs e</param>
        private void Cancel(object sender, EventArgs e)
        {
            // The designer also gives btnCancel DialogResult.Cancel, which is applied before this
            // Click handler runs, so the form ends with DialogResult.No.
            DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Drag enter: allows moving the dragged object.
        /// </summary>
        /// <param name="sender">drop target</param>
        /// <param name="dragEvents">Void of drag events</param>
        private void DragEnterEventHandler(object sender, DragEventArgs dragEvents)
        {
            // Every drag entering the form or its three panels is accepted as a move without
            // checking the data; DragDropEventHandler assumes the data is a Panel.
            dragEvents.Effect = DragDropEffects.Move;
        }
        /// <summary>
        /// Drop: copies a mask into the preview panel, reorders it inside the preview panel or removes it from there.
        /// </summary>
        /// <param name="dropTarget">drop target</param>
        /// <param name="dragEvents">drop event data</param>
        private void DragDropEventHandler(object dropTarget, DragEventArgs dragEvents)
        {
            // The data is the Panel passed by ControlMouseDown. Its first control is the mask
            // button, because both the designer panels and ReplaceButtonCreation add the button
            // first.
            Panel panel = (Panel)dragEvents.Data.GetData(typeof(Panel));
            Button draggedButton = (Button)panel.Controls[0];
            // The only other target wired to this handler is the form itself.
            if (dropTarget.GetType() == typeof(FlowLayoutPanel))
            {
                FlowLayoutPanel flowLayoutPanel = (FlowLayoutPanel)dropTarget;
                // Mask panels sit directly in a FlowLayoutPanel, so this parent cast holds for
                // every draggable panel.
                FlowLayoutPanel oldPanel = (FlowLayoutPanel)panel.Parent;

                // Right edge of the dragged panel in its old parent's coordinates, used by
                // GetDropIndex.
                int controlRight = panel.Location.X + panel.Size.Width; // Locations of the control from right

                #region Containing Panel
                // If old parent of the panel is not the new parent then remove from old one and copy to new one at desired place
                if (oldPanel != flowLayoutPanel)
                {
                    if ((oldPanel == controlPanel || oldPanel == systemPanel) && flowLayoutPanel == LabelPanel)// If moving from copy panel to replace panel
                    {
                        // The palette mask stays where it is; a new copy is appended and then
                        // moved to the drop position.
                        Panel copyPanel = ReplaceButtonCreation(draggedButton);
                        flowLayoutPanel.Controls.Add(copyPanel);
                        // Drag coordinates are in screen space, so they are converted before
                        // looking up the child under the cursor.
                        Point dropPoint = flowLayoutPanel.PointToClient(new Point(dragEvents.X, dragEvents.Y));
                        Control pControl = flowLayoutPanel.GetChildAtPoint(dropPoint);
                        // With throwException false, a drop on empty space gives -1, which means
                        // "move to the end". Mono's SetChildIndex throws on -1, so the end is
                        // given as the last index.
                        int panelIndex = flowLayoutPanel.Controls.GetChildIndex(pControl, false);

                        panelIndex = GetDropIndex(DragAndDropHandler.OutsidePanel, pControl, panelIndex, controlRight, dropPoint.X);

                        flowLayoutPanel.Controls.SetChildIndex(copyPanel, panelIndex < 0 ? flowLayoutPanel.Controls.Count - 1 : panelIndex);
                        flowLayoutPanel.Invalidate();
                        oldPanel.Invalidate();
                    }
                    else if (oldPanel == LabelPanel && (flowLayoutPanel == systemPanel || flowLayoutPanel == controlPanel))
                    {
                        // Dragging a preview entry back onto a palette deletes it, and disposing
                        // also removes it from LabelPanel. Drops between the two palettes do
                        // nothing.
                        panel.Dispose();
                    }
                    return;
                }
                #endregion

                #region Same Panel
                int index;
                // Only the preview can be reordered; drops within a palette are ignored.
                if (oldPanel == LabelPanel && flowLayoutPanel == LabelPanel)
                {
                    Point dropPoint = flowLayoutPanel.PointToClient(new Point(dragEvents.X, dragEvents.Y));
                    // Control positions in FlowLayoutPanel depend on the mouse position.

                    Control control = flowLayoutPanel.GetChildAtPoint(dropPoint); // Control at the position of X and Y
                    index = flowLayoutPanel.Controls.GetChildIndex(control, false);
                    index = GetDropIndex(DragAndDropHandler.InsidePanel, control, index, controlRight, dropPoint.X);
                }
                else
                {
                    return;
                }

                // A negative index, from a drop on empty space or from index - 1 at the first
                // child, moves the entry to the end.
                flowLayoutPanel.Controls.SetChildIndex(panel, index < 0 ? flowLayoutPanel.Controls.Count - 1 : index);

                #endregion
                flowLayoutPanel.Invalidate();
            }
            else if (panel.Parent == LabelPanel)
            { 
                panel.Dispose();
            }

        }
        /// <summary>
        /// Mouse clicking 
        /// </summary>
        /// <param name="sender">Sender of mouse on window event</param>
        /// <param name="mouseClick">Mouse Click event</param>
        private void ControlMouseDown(object sender, MouseEventArgs mouseClick)
        {
            // Only the left button starts a drag. The button's parent Panel is the drag data, so a
            // preview entry moves together with its text box.
            if (mouseClick.Button == MouseButtons.Left)
            {
                ((Button)sender).DoDragDrop((sender as Control).Parent, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// When the selection is changed, the text length of the textbox is limited to the selected value.
        /// </summary>
        /// <param name="sender"><see cref="ComboBox"/> action sender</param>
        /// <param name="e"><see cref="ComboBox"/>e event</param>
        private void ComboBox_Changed(object sender, EventArgs e)
        {
            // The combo box and the text box share a mask panel. The number in the selected item
            // becomes the text box MaxLength, or cTextBoxMaxValue when none is found.
            Panel sControl = (Panel)((ComboBox)sender).Parent;
            TextBox tControl = (TextBox)GetControlFromType(typeof(TextBox), sControl.Controls);

            string selectedValue = ExtractNumber(((ComboBox)sender).SelectedItem.ToString());

            tControl.MaxLength = string.IsNullOrEmpty(selectedValue) ? cTextBoxMaxValue : int.Parse(selectedValue);
        }
        #endregion

        #region Disposal of Windows Form Designer generated code
        /// <summary>
        /// Holds the designer components released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnOkay;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Palette of system masks, copied from here into LabelPanel when dropped there.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel systemPanel;
        private System.Windows.Forms.Button btnPreString;
        private System.Windows.Forms.Button btnPostString;
        private System.Windows.Forms.Button btnPrefixString;
        private System.Windows.Forms.Button btnPositionNumber;
        private System.Windows.Forms.Button btnString;
        /// <summary>
        /// Palette of control masks; the setter of FileNameMaskPartsString looks names from
        /// controlPanelMasks up here.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel controlPanel;
        private System.Windows.Forms.Button btnFileName;
        private System.Windows.Forms.Button btnPrefix;
        private System.Windows.Forms.Button btnAssembleMark;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        /// <summary>
        /// Preview of the file name; its child order is the order ExportFileNameMask uses.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel LabelPanel;

        /// <summary>
        /// Releases the designer components only when disposing is true, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer generated layout of the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.LabelPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOkay = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.systemPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnPostString = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnPreString = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnPrefixString = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnPositionNumber = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnString = new System.Windows.Forms.Button();
            this.controlPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnFileName = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnPrefix = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btnAssembleMark = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.systemPanel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.controlPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.structuresExtender.SetAttributeName(this.groupBox1, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox1, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox1, null);
            this.groupBox1.Controls.Add(this.LabelPanel);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(547, 97);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "File &Name Preview";
            // 
            // LabelPanel
            // 
            this.LabelPanel.AllowDrop = true;
            this.structuresExtender.SetAttributeName(this.LabelPanel, null);
            this.structuresExtender.SetAttributeTypeName(this.LabelPanel, null);
            this.LabelPanel.AutoScroll = true;
            this.structuresExtender.SetBindPropertyName(this.LabelPanel, null);
            this.LabelPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LabelPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.LabelPanel.Location = new System.Drawing.Point(3, 16);
            this.LabelPanel.Name = "LabelPanel";
            this.LabelPanel.Size = new System.Drawing.Size(541, 78);
            this.LabelPanel.TabIndex = 0;
            this.LabelPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.DragDropEventHandler);
            this.LabelPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEnterEventHandler);
            // 
            // btnOkay
            // 
            this.structuresExtender.SetAttributeName(this.btnOkay, null);
            this.structuresExtender.SetAttributeTypeName(this.btnOkay, null);
            this.structuresExtender.SetBindPropertyName(this.btnOkay, null);
            this.btnOkay.Location = new System.Drawing.Point(3, 249);
            this.btnOkay.Name = "btnOkay";
            this.btnOkay.Size = new System.Drawing.Size(75, 23);
            this.btnOkay.TabIndex = 2;
            this.btnOkay.Text = "&Ok";
            this.btnOkay.UseVisualStyleBackColor = true;
            this.btnOkay.Click += new System.EventHandler(this.OK);
            // 
            // btnCancel
            // 
            this.structuresExtender.SetAttributeName(this.btnCancel, null);
            this.structuresExtender.SetAttributeTypeName(this.btnCancel, null);
            this.structuresExtender.SetBindPropertyName(this.btnCancel, null);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(466, 249);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.Cancel);
            // 
            // systemPanel
            // 
            this.systemPanel.AllowDrop = true;
            this.structuresExtender.SetAttributeName(this.systemPanel, null);
            this.structuresExtender.SetAttributeTypeName(this.systemPanel, null);
            this.structuresExtender.SetBindPropertyName(this.systemPanel, null);
            this.systemPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.systemPanel.Controls.Add(this.panel4);
            this.systemPanel.Controls.Add(this.panel5);
            this.systemPanel.Controls.Add(this.panel6);
            this.systemPanel.Controls.Add(this.panel7);
            this.systemPanel.Controls.Add(this.panel1);
            this.systemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemPanel.Location = new System.Drawing.Point(3, 16);
            this.systemPanel.Name = "systemPanel";
            this.systemPanel.Size = new System.Drawing.Size(454, 120);
            this.systemPanel.TabIndex = 3;
            this.systemPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.DragDropEventHandler);
            this.systemPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEnterEventHandler);
            // 
            // panel4
            // 
            this.structuresExtender.SetAttributeName(this.panel4, null);
            this.structuresExtender.SetAttributeTypeName(this.panel4, null);
            this.structuresExtender.SetBindPropertyName(this.panel4, null);
            this.panel4.Controls.Add(this.btnPostString);
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(105, 23);
            this.panel4.TabIndex = 18;
            // 
            // btnPostString
            // 
            this.structuresExtender.SetAttributeName(this.btnPostString, null);
            this.structuresExtender.SetAttributeTypeName(this.btnPostString, null);
            this.structuresExtender.SetBindPropertyName(this.btnPostString, null);
            this.btnPostString.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPostString.Location = new System.Drawing.Point(0, 0);
            this.btnPostString.Name = "btnPostString";
            this.btnPostString.Size = new System.Drawing.Size(105, 23);
            this.btnPostString.TabIndex = 5;
            this.btnPostString.Text = "Post string";
            this.btnPostString.UseVisualStyleBackColor = true;
            this.btnPostString.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlMouseDown);
            // 
            // panel5
            // 
            this.structuresExtender.SetAttributeName(this.panel5, null);
            this.structuresExtender.SetAttributeTypeName(this.panel5, null);
            this.structuresExtender.SetBindPropertyName(this.panel5, null);
            this.panel5.Controls.Add(this.btnPreString);
            this.panel5.Location = new System.Drawing.Point(114, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(105, 23);
            this.panel5.TabIndex = 19;
            // 
            // btnPreString
            // 
            this.structuresExtender.SetAttributeName(this.btnPreString, null);
            this.structuresExtender.SetAttributeTypeName(this.btnPreString, null);
            this.structuresExtender.SetBindPropertyName(this.btnPreString, null);
            this.btnPreString.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPreString.Location = new System.Drawing.Point(0, 0);
            this.btnPreString.Name = "btnPreString";
            this.btnPreString.Size = new System.Drawing.Size(105, 23);
            this.btnPreString.TabIndex = 4;
            this.btnPreString.Tag = "";
            this.btnPreString.Text = "Pre string";
            this.btnPreString.UseVisualStyleBackColor = true;
            this.btnPreString.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlMouseDown);
            // 
            // panel6
            // 
            this.structuresExtender.SetAttributeName(this.panel6, null);
            this.structuresExtender.SetAttributeTypeName(this.panel6, null);
            this.structuresExtender.SetBindPropertyName(this.panel6, null);
            this.panel6.Controls.Add(this.btnPrefixString);
            this.panel6.Location = new System.Drawing.Point(225, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(105, 23);
            this.panel6.TabIndex = 20;
            // 
            // btnPrefixString
            // 
            this.structuresExtender.SetAttributeName(this.btnPrefixString, null);
            this.structuresExtender.SetAttributeTypeName(this.btnPrefixString, null);
            this.structuresExtender.SetBindPropertyName(this.btnPrefixString, null);
            this.btnPrefixString.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPrefixString.Location = new System.Drawing.Point(0, 0);
            this.btnPrefixString.Name = "btnPrefixString";
            this.btnPrefixString.Size = new System.Drawing.Size(105, 23);
            this.btnPrefixString.TabIndex = 6;
            this.btnPrefixString.Text = "Prefix string";
            this.btnPrefixString.UseVisualStyleBackColor = true;
            this.btnPrefixString.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlMouseDown);
            // 
            // panel7
            // 
            this.structuresExtender.SetAttributeName(this.panel7, null);
            this.structuresExtender.SetAttributeTypeName(this.panel7, null);
            this.structuresExtender.SetBindPropertyName(this.panel7, null);
            this.panel7.Controls.Add(this.btnPositionNumber);
            this.panel7.Location = new System.Drawing.Point(336, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(105, 23);
            this.panel7.TabIndex = 28;
            // 
            // btnPositionNumber
            // 
            this.structuresExtender.SetAttributeName(this.btnPositionNumber, null);
            this.structuresExtender.SetAttributeTypeName(this.btnPositionNumber, null);
            this.structuresExtender.SetBindPropertyName(this.btnPositionNumber, null);
            this.btnPositionNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPositionNumber.Location = new System.Drawing.Point(0, 0);
            this.btnPositionNumber.Name = "btnPositionNumber";
            this.btnPositionNumber.Size = new System.Drawing.Size(105, 23);
            this.btnPositionNumber.TabIndex = 13;
            this.btnPositionNumber.Text = "Position number";
            this.btnPositionNumber.UseVisualStyleBackColor = true;
            this.btnPositionNumber.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlMouseDown);
            // 
            // panel1
            // 
            this.structuresExtender.SetAttributeName(this.panel1, null);
            this.structuresExtender.SetAttributeTypeName(this.panel1, null);
            this.structuresExtender.SetBindPropertyName(this.panel1, null);
            this.panel1.Controls.Add(this.btnString);
            this.panel1.Location = new System.Drawing.Point(3, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(105, 23);
            this.panel1.TabIndex = 29;
            // 
            // btnString
            // 
            this.structuresExtender.SetAttributeName(this.btnString, null);
            this.structuresExtender.SetAttributeTypeName(this.btnString, null);
            this.structuresExtender.SetBindPropertyName(this.btnString, null);
            this.btnString.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnString.Location = new System.Drawing.Point(0, 0);
            this.btnString.Name = "btnString";
            this.btnString.Size = new System.Drawing.Size(105, 23);
            this.btnString.TabIndex = 14;
            this.btnString.Text = "String";
            this.btnString.UseVisualStyleBackColor = true;
            this.btnString.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlMouseDown);
            // 
            // controlPanel
            // 
            this.controlPanel.AllowDrop = true;
            this.structuresExtender.SetAttributeName(this.controlPanel, null);
            this.structuresExtender.SetAttributeTypeName(this.controlPanel, null);
            this.structuresExtender.SetBindPropertyName(this.controlPanel, null);
            this.controlPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.controlPanel.Controls.Add(this.panel3);
            this.controlPanel.Controls.Add(this.panel8);
            this.controlPanel.Controls.Add(this.panel9);
            this.controlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlPanel.Location = new System.Drawing.Point(3, 16);
            this.controlPanel.Name = "controlPanel";
            this.controlPanel.Size = new System.Drawing.Size(66, 120);
            this.controlPanel.TabIndex = 4;
            this.controlPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.DragDropEventHandler);
            this.controlPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEnterEventHandler);
            // 
            // panel3
            // 
            this.structuresExtender.SetAttributeName(this.panel3, null);
            this.structuresExtender.SetAttributeTypeName(this.panel3, null);
            this.structuresExtender.SetBindPropertyName(this.panel3, null);
            this.panel3.Controls.Add(this.btnFileName);
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(58, 25);
            this.panel3.TabIndex = 7;
            // 
            // btnFileName
            // 
            this.structuresExtender.SetAttributeName(this.btnFileName, null);
            this.structuresExtender.SetAttributeTypeName(this.btnFileName, null);
            this.structuresExtender.SetBindPropertyName(this.btnFileName, null);
            this.btnFileName.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnFileName.Location = new System.Drawing.Point(0, 0);
            this.btnFileName.Name = "btnFileName";
            this.btnFileName.Size = new System.Drawing.Size(58, 23);
            this.btnFileName.TabIndex = 2;
            this.btnFileName.Text = "File Name";
            this.btnFileName.UseVisualStyleBackColor = true;
            this.btnFileName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlMouseDown);
            // 
            // panel8
            // 
            this.structuresExtender.SetAttributeName(this.panel8, null);
            this.structuresExtender.SetAttributeTypeName(this.panel8, null);
            this.structuresExtender.SetBindPropertyName(this.panel8, null);
            this.panel8.Controls.Add(this.btnPrefix);
            this.panel8.Location = new System.Drawing.Point(3, 34);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(58, 25);
            this.panel8.TabIndex = 8;
            // 
            // btnPrefix
            // 
            this.structuresExtender.SetAttributeName(this.btnPrefix, null);
            this.structuresExtender.SetAttributeTypeName(this.btnPrefix, null);
            this.structuresExtender.SetBindPropertyName(this.btnPrefix, null);
            this.btnPrefix.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPrefix.Location = new System.Drawing.Point(0, 0);
            this.btnPrefix.Name = "btnPrefix";
            this.btnPrefix.Size = new System.Drawing.Size(58, 23);
            this.btnPrefix.TabIndex = 1;
            this.btnPrefix.Text = "Prefix";
            this.btnPrefix.UseVisualStyleBackColor = true;
            this.btnPrefix.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlMouseDown);
            // 
            // panel9
            // 
            this.structuresExtender.SetAttributeName(this.panel9, null);
            this.structuresExtender.SetAttributeTypeName(this.panel9, null);
            this.structuresExtender.SetBindPropertyName(this.panel9, null);
            this.panel9.Controls.Add(this.btnAssembleMark);
            this.panel9.Location = new System.Drawing.Point(3, 65);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(58, 25);
            this.panel9.TabIndex = 9;
            // 
            // btnAssembleMark
            // 
            this.structuresExtender.SetAttributeName(this.btnAssembleMark, null);
            this.structuresExtender.SetAttributeTypeName(this.btnAssembleMark, null);
            this.structuresExtender.SetBindPropertyName(this.btnAssembleMark, null);
            this.btnAssembleMark.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAssembleMark.Location = new System.Drawing.Point(0, 0);
            this.btnAssembleMark.Name = "btnAssembleMark";
            this.btnAssembleMark.Size = new System.Drawing.Size(58, 23);
            this.btnAssembleMark.TabIndex = 5;
            this.btnAssembleMark.Text = "Assemble mark";
            this.btnAssembleMark.UseVisualStyleBackColor = true;
            this.btnAssembleMark.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlMouseDown);
            // 
            // groupBox2
            // 
            this.structuresExtender.SetAttributeName(this.groupBox2, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox2, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox2, null);
            this.groupBox2.Controls.Add(this.systemPanel);
            this.groupBox2.Location = new System.Drawing.Point(3, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(460, 139);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "System &String";
            // 
            // groupBox3
            // 
            this.structuresExtender.SetAttributeName(this.groupBox3, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox3, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox3, null);
            this.groupBox3.Controls.Add(this.controlPanel);
            this.groupBox3.Location = new System.Drawing.Point(469, 104);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(72, 139);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "C&ontrols";
            // 
            // FileNameForm
            // 
            this.AcceptButton = this.btnOkay;
            this.AllowDrop = true;
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(547, 278);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOkay);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileNameForm";
            this.ShowIcon = false;
            this.Text = "Label Name";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.DragDropEventHandler);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEnterEventHandler);
            this.groupBox1.ResumeLayout(false);
            this.systemPanel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.controlPanel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
