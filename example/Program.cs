/*
 * Walks through three helper groups on a new document. It prints 1.0 through the document-length
 * conversion, splits a feet-and-inches string into its feet and inches parts, and round-trips an
 * ExampleSettings object through an XML file. The read depends on the write before it, since both
 * use the same file name.
 */
using System;
using Autodesk.Revit.DB;
using ValdaTo.Revit.UnitUtilities;
using ValdaTo.Revit.UnitUtilities.HelperUtilities;
using ValdaTo.Utilities.AppDomainUtils;

namespace Example
{
    public class ExampleSettings
    {
        public string Name { get; set; }
        public int Size { get; set; }
    }

    public static class Program
    {
        public static void Main()
        {
            // The host's part: Revit hands an add-in its document; here the stand-in makes one, in millimetres.
            var doc = new Document();
            Console.WriteLine("1 ft in the document's length unit: " + 1.0.Document_Length_DUT_FromApi(doc));

            // Five feet three and a half inches in feet-inch notation, with the inch mark escaped.
            string text = "5' 3 1/2\"";
            Console.WriteLine(text + " is " + text.GetFeetsPartFromFeetFractionalInches() + " and " + text.GetInchesPartFromFeetFractionalInches());

            ApplicationData.SerializeXml(new ExampleSettings { Name = "example", Size = 3 }, "ExampleSettings.xml");
            var settings = (ExampleSettings)ApplicationData.DeserializeXml(typeof(ExampleSettings), "ExampleSettings.xml");
            Console.WriteLine("Settings read back from " + ApplicationData.GetFilePath("ExampleSettings.xml") + ": " + settings.Name + ", " + settings.Size);
        }
    }
}
