// Stand-in for Revit's elements and element ids (RevitAPI.dll), which can't be had off a Revit
// machine. Only the members that the parts call; a caller makes elements with their constructors
// and puts them into a document with Document.AddElement.
namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public static ElementId InvalidElementId { get; } = new ElementId(-1);

        private readonly long value;

        public ElementId(long id)
        {
            value = id;
        }

        public override bool Equals(object obj) => obj is ElementId other && other.value == value;

        public override int GetHashCode() => value.GetHashCode();

        public override string ToString() => value.ToString();
    }

    public class Element
    {
        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;

        public Document Document { get; internal set; }

        /// <summary>
        /// The id of the group that holds the element; InvalidElementId when it stands in none.
        /// </summary>
        public ElementId GroupId { get; set; } = ElementId.InvalidElementId;
    }

    public class FamilySymbol : Element
    {
    }

    public class FamilyInstance : Element
    {
        public FamilySymbol Symbol { get; set; }

        public Mechanical.Space Space { get; set; }
    }

    public class Parameter
    {
        private readonly ForgeTypeId unitTypeId;

        public Parameter(ForgeTypeId unitTypeId)
        {
            this.unitTypeId = unitTypeId;
        }

        public ForgeTypeId GetUnitTypeId() => unitTypeId;
    }

    public class FamilyParameter
    {
        private readonly ForgeTypeId unitTypeId;

        public FamilyParameter(ForgeTypeId unitTypeId)
        {
            this.unitTypeId = unitTypeId;
        }

        public ForgeTypeId GetUnitTypeId() => unitTypeId;
    }

    public class Definition
    {
        private readonly ForgeTypeId dataType;

        public Definition(ForgeTypeId dataType)
        {
            this.dataType = dataType;
        }

        public ForgeTypeId GetDataType() => dataType;
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public class Space : Element
    {
    }
}
