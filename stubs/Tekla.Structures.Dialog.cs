// Stand-in for the CAD host's Open API dialog base (Tekla.Structures.Dialog), which only works
// inside the running CAD program: a plain Form whose attribute bindings bind nothing.
namespace Tekla.Structures.Dialog
{
    using System.Windows.Forms;

    public class ApplicationFormBase : Form
    {
        protected StructuresExtender structuresExtender = new StructuresExtender();

        public void InitializeForm()
        {
        }
    }

    public class StructuresExtender
    {
        public void SetAttributeName(Control control, string name)
        {
        }

        public void SetAttributeTypeName(Control control, string name)
        {
        }

        public void SetBindPropertyName(Control control, string name)
        {
        }
    }
}
