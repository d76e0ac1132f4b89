/*
 * These tests drive the file name mask dialog by reflection: they read its private panels and
 * buttons, call the protected OnDragDrop with a panel as the dragged data, and open modal copies
 * whose Shown handler plays the user. Drops into the preview add copies of source buttons or
 * reorder copies, and drops elsewhere remove them. The tests also check the saved mask text, the
 * export mask, and that the dialog closes when the watched host process ends. Every test gets a
 * new form, which Dispose frees.
 */
using Xunit;

// The host exit test sets TS_HOST_PID for every form made while it runs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CS_Advanced_Model_Labels.Tests
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    public class FileNameFormTests : IDisposable
    {
        private readonly FileNameForm form = new FileNameForm(null);

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Reads a private instance field of the form by name, so renaming a control in the form
        /// breaks these tests at run time rather than at compile time.
        /// </summary>
        private T Field<T>(string name)
        {
            return (T)typeof(FileNameForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private FlowLayoutPanel Preview
        {
            get { return Field<FlowLayoutPanel>("LabelPanel"); }
        }

        private string[] Tags
        {
            get { return Preview.Controls.Cast<Control>().Select(element => element.Controls[0].Tag.ToString()).ToArray(); }
        }

        private Control Element(int index)
        {
            return Preview.Controls[index];
        }

        /// <summary>
        /// This is five pixels inside the preview's lower right corner, and the tests use it as a
        /// drop point past every element so that the drop goes to the end.
        /// </summary>
        private Point EmptySpace
        {
            get { return new Point(Preview.ClientSize.Width - 5, Preview.ClientSize.Height - 5); }
        }

        /// <summary>
        /// Drops the panel that holds the button on the target at a point of the target, as
        /// ControlMouseDown hands it on.
        /// </summary>
        private static void Drop(Control target, Control button, Point at)
        {
            // OnDragDrop takes screen coordinates, so the target's client point is converted here;
            // the data is the button's parent panel, not the button itself.
            Point screen = target.PointToScreen(at);
            DragEventArgs drop = new DragEventArgs(new DataObject(button.Parent), 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move);
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { drop });
        }

        private void DropOnPreview(string button, Point at)
        {
            Drop(Preview, Field<Button>(button), at);
        }

        private static Point LeftHalf(Control element)
        {
            // Two pixels inside the element's left edge marks a drop before it, and RightHalf's
            // point two pixels inside the right edge marks a drop after it.
            return new Point(element.Left + 2, element.Top + 5);
        }

        private static Point RightHalf(Control element)
        {
            return new Point(element.Right - 2, element.Top + 5);
        }

        private static DialogResult Answer(Action<FileNameForm> user)
        {
            using (FileNameForm dialog = new FileNameForm(null))
            {
                // ShowDialog blocks until the dialog closes, so the user's action runs from Shown,
                // once the window is up.
                dialog.Shown += (sender, e) => user(dialog);
                return dialog.ShowDialog();
            }
        }

        [Fact]
        public void OpensWithTheTranslatedTitleAnEmptyPreviewAndTheSourceButtons()
        {
            Assert.Equal("File name mask", form.Text);
            Assert.Empty(Preview.Controls);
            // The eight source buttons are split five and three between these two panels.
            Assert.Equal(5, Field<FlowLayoutPanel>("systemPanel").Controls.Count);
            Assert.Equal(3, Field<FlowLayoutPanel>("controlPanel").Controls.Count);
        }

        [Fact]
        public void DraggingASourceButtonIntoThePreviewAddsACopyWithItsTextBox()
        {
            form.Show();
            Button source = Field<Button>("btnPositionNumber");

            Drop(Preview, source, EmptySpace);

            Assert.Equal(new[] { Strings.Position_Number }, Tags);
            // The source button stays in its panel, so the preview gets a copy, not the button
            // itself.
            Assert.Same(Field<FlowLayoutPanel>("systemPanel"), source.Parent.Parent);
            Assert.Single(Element(0).Controls.OfType<TextBox>());
        }

        [Fact]
        public void ACopyGoesBeforeOrAfterTheElementItIsDroppedOnOrToTheEnd()
        {
            form.Show();
            form.FileNameMaskPartsString = "btnPrefix,null,null;btnPostString,null,null";

            // Starting from [Prefix, PostString], FileName dropped on PostString's left half gives
            // [Prefix, FileName, PostString]. PreString dropped on Prefix's right half gives
            // [Prefix, PreString, FileName, PostString], and AssembleMark is then appended at the
            // end.
            DropOnPreview("btnFileName", LeftHalf(Element(1)));
            DropOnPreview("btnPreString", RightHalf(Element(0)));
            DropOnPreview("btnAssembleMark", EmptySpace);

            Assert.Equal(new[] { Strings.Prefix, Strings.Pre_String, Strings.File_Name, Strings.Post_String, Strings.Assemble_Mark }, Tags);
        }

        [Fact]
        public void DraggingWithinThePreviewMovesAnElementBeforeOrAfterAnotherOrToTheEnd()
        {
            form.Show();
            form.FileNameMaskPartsString = "btnPrefix,null,null;btnString,x,null;btnPostString,null,null";

            // Prefix dropped after PostString gives [String, PostString, Prefix]; dragging it back
            // onto String's left half restores the first order.
            Drop(Preview, Element(0).Controls[0], RightHalf(Element(2)));
            Assert.Equal(new[] { Strings.String, Strings.Post_String, Strings.Prefix }, Tags);

            Drop(Preview, Element(2).Controls[0], LeftHalf(Element(0)));
            Assert.Equal(new[] { Strings.Prefix, Strings.String, Strings.Post_String }, Tags);

            Drop(Preview, Element(0).Controls[0], EmptySpace);
            Assert.Equal(new[] { Strings.String, Strings.Post_String, Strings.Prefix }, Tags);
        }

        [Fact]
        public void DraggingAnElementOntoASourcePanelOrTheFormRemovesIt()
        {
            form.Show();
            form.FileNameMaskPartsString = "btnPrefix,null,null;btnString,x,null;btnPostString,null,null";

            // Element 1 is removed twice: first String, and then PostString, which has moved up
            // into its place.
            Drop(Field<FlowLayoutPanel>("controlPanel"), Element(1).Controls[0], new Point(5, 5));
            Drop(form, Element(1).Controls[0], new Point(5, 5));

            Assert.Equal(new[] { Strings.Prefix }, Tags);
        }

        [Fact]
        public void OkGivesOkAndCancelOrEscGivesNo()
        {
            Assert.Equal(DialogResult.OK, Answer(dialog => dialog.AcceptButton.PerformClick()));
            Assert.Equal(DialogResult.No, Answer(dialog => dialog.CancelButton.PerformClick()));
            MethodInfo processDialogKey = typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic);
            // Esc is sent through ProcessDialogKey, as a key press would reach the form.
            Assert.Equal(DialogResult.No, Answer(dialog => processDialogKey.Invoke(dialog, new object[] { Keys.Escape })));
        }

        [Fact]
        public void ASavedMaskIsRestoredWithItsTextsAfterTheShownElementsAndUnknownPartsAreSkipped()
        {
            const string saved = "btnString,a b,null;btnPositionNumber,P1,null;btnFileName,null,null";
            form.FileNameMaskPartsString = "btnPrefix,null,null";

            // Each assignment appends to the elements already shown. The unknown btnGone part is
            // skipped, and an empty or null string adds nothing.
            form.FileNameMaskPartsString = saved;
            form.FileNameMaskPartsString = "btnGone,x,0";
            form.FileNameMaskPartsString = string.Empty;
            form.FileNameMaskPartsString = null;

            Assert.Equal("btnPrefix,null,null;" + saved, form.FileNameMaskPartsString);
            // Each element gives its text, followed by an underscore and its text box value when
            // it has one: Prefix, then String_a b, then Position Number_P1, then File Name.
            Assert.Equal("PrefixString_a bPosition Number_P1File Name", form.ExportFileNameMask);
        }

        [Fact]
        public void OnlyTheMasksThatTakeTextGetATextBox()
        {
            form.FileNameMaskPartsString = "btnFileName,null,null;btnPrefix,null,null;btnAssembleMark,null,null;btnPostString,null,null;btnPreString,null,null;btnPrefixString,null,null;btnPositionNumber,null,null;btnString,null,null";

            string[] withTextBox = Preview.Controls.Cast<Control>().Where(element => element.Controls.OfType<TextBox>().Any()).Select(element => element.Controls[0].Tag.ToString()).ToArray();

            Assert.Equal(new[] { Strings.Position_Number, Strings.String }, withTextBox);
        }

        [Fact]
        public void TheDialogClosesWhenTheHostEnds()
        {
            // This needs a sleep program on the PATH; its process stands in for the host whose id
            // TS_HOST_PID gives.
            Process host = Process.Start("sleep", "60");
            Environment.SetEnvironmentVariable("TS_HOST_PID", host.Id.ToString());
            try
            {
                // The variable is set before Answer makes the form, and the dialog is expected to
                // end with Cancel once the watched process is killed.
                Assert.Equal(DialogResult.Cancel, Answer(dialog => host.Kill()));
            }
            finally
            {
                Environment.SetEnvironmentVariable("TS_HOST_PID", null);
            }
        }
    }
}
