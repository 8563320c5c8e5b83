// Stand-in for Revit's Autodesk.Revit.DB.Document, Units and FormatOptions (RevitAPI.dll), which
// can't be had off a Revit machine. Only the members that the parts call, plus AddElement, so
// that a caller can put elements into a document.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        private readonly List<Element> elements = new List<Element>();
        private readonly Units units = new Units();

        /// <summary>
        /// Stand-in only: puts the element into this document and gives it the next id.
        /// </summary>
        public T AddElement<T>(T element) where T : Element
        {
            elements.Add(element);
            element.Id = new ElementId(elements.Count);
            element.Document = this;
            return element;
        }

        internal IEnumerable<Element> Elements => elements;

        /// <summary>
        /// The document's own units, metric until a caller sets other format options.
        /// </summary>
        public Units GetUnits() => units;
    }

    public class Units
    {
        private readonly Dictionary<ForgeTypeId, FormatOptions> formatOptions = new Dictionary<ForgeTypeId, FormatOptions>
        {
            { SpecTypeId.Length, new FormatOptions(UnitTypeId.Millimeters) },
            { SpecTypeId.Area, new FormatOptions(UnitTypeId.SquareMeters) },
            { SpecTypeId.Volume, new FormatOptions(UnitTypeId.CubicMeters) },
            { SpecTypeId.Angle, new FormatOptions(UnitTypeId.Degrees) },
            { SpecTypeId.PipingPressure, new FormatOptions(UnitTypeId.Pascals) },
            { SpecTypeId.AirFlow, new FormatOptions(UnitTypeId.LitersPerSecond) },
            { SpecTypeId.HvacVelocity, new FormatOptions(UnitTypeId.MetersPerSecond) },
        };

        internal Units()
        {
        }

        public FormatOptions GetFormatOptions(ForgeTypeId specTypeId) => formatOptions[specTypeId];

        public void SetFormatOptions(ForgeTypeId specTypeId, FormatOptions options)
        {
            formatOptions[specTypeId] = options;
        }
    }

    public class FormatOptions
    {
        private readonly ForgeTypeId unitTypeId;

        public FormatOptions(ForgeTypeId unitTypeId)
        {
            this.unitTypeId = unitTypeId;
        }

        /// <summary>
        /// The step that displayed values are rounded to.
        /// </summary>
        public double Accuracy { get; set; } = 0.01;

        public ForgeTypeId GetUnitTypeId() => unitTypeId;
    }
}
