using System;
using System.Collections;
using CS_Advanced_Model_Labels;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

/// <summary>
/// Plays the program that uses the dialog and the generator. Arguments: a saved mask for the
/// dialog, then a mask for the generator.
/// </summary>
internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        FileNameForm form = new FileNameForm(null);
        if (args.Length > 0)
        {
            form.FileNameMaskPartsString = args[0];
        }

        Console.WriteLine(form.ShowDialog());
        Console.WriteLine(form.ExportFileNameMask);
        Console.WriteLine(form.FileNameMaskPartsString);
        if (args.Length > 1)
        {
            IEnumerator parts = new ModelObjectSelector().GetSelectedObjects();
            for (int counter = 1; parts.MoveNext(); counter++)
            {
                Console.WriteLine(new FileNameGenerator((Part)parts.Current, args[1], counter).GetExportFileName());
            }
        }
    }
}
