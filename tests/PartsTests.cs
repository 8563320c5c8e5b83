/*
 * These xUnit tests check small building blocks against in-memory Revit documents that each test
 * builds for itself. Elements are added to a Document, and the code under test reads them back: a
 * class filter, a lookup by space and group, and a symbol's id in text. The other tests cover
 * equality and formatting of data holders, deduplication of lines, a localized-string fallback and
 * the defaults of CNC and parser types. No test shares state with another, so they can run in any
 * order.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using ValdaTo.CommonControls.DTO;
using ValdaTo.Common.ValueProviders.Implementations.ElementValues;
using ValdaTo.ElementExtentions.StorageClasses.CNC.DataClasses;
using ValdaTo.Geometry;
using ValdaTo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ValdaTo.GeometryAnalyzer.GeometryParsers.PartParsers;
using ValdaTo.GeometryAnalyzer.Models;
using ValdaTo.Revit.ExcelReader.Utils;
using ValdaTo.Revit.Extentions.Calculate.Heating;
using ValdaTo.Revit.Extentions.Forms;
using ValdaTo.Revit.Extentions.InsertElements.Grouping;
using ValdaTo.Revit.Extentions.InsertElements.VirtualGrid;
using ValdaTo.SmartBrowser.Mui;
using Xunit;

namespace Tests
{
    public class PartsTests
    {
        [Fact]
        public void ElementsProviderOfType_GivesOnlyThatClass_FromEachDocument()
        {
            // The document holds one element of each of three classes, so the filter has to pass
            // over the symbol and the space.
            var doc = new Document();
            var instance = doc.AddElement(new FamilyInstance());
            doc.AddElement(new FamilySymbol());
            doc.AddElement(new Space());
            // The second document shows that one provider serves any document it is given and
            // returns only that document's elements.
            var other = new Document();
            var otherInstance = other.AddElement(new FamilyInstance());

            var provider = new ElementsProviderOfType(typeof(FamilyInstance));

            // Assert.Equal compares the lists item by item, so the result has to hold exactly the
            // one instance and nothing else.
            Assert.Equal(new List<Element> { instance }, provider.Provide(doc));
            Assert.Equal(new List<Element> { otherInstance }, provider.Provide(other));
        }

        [Fact]
        public void EntryGuidAndName_EqualByGuidOnly()
        {
            // Equality and hashing use Guid alone: the second entry has the same Guid as the first
            // under another name and is dropped, and the third has another Guid, so two entries
            // remain.
            var entries = new HashSet<EntryGuidAndName>
            {
                new EntryGuidAndName { Guid = "g1", Name = "First" },
                new EntryGuidAndName { Guid = "g1", Name = "Renamed" },
                new EntryGuidAndName { Guid = "g2", Name = "First" },
            };

            Assert.Equal(2, entries.Count);
            // The text form puts the name first, then " - ", then the Guid.
            Assert.Equal("First - g1", new EntryGuidAndName { Guid = "g1", Name = "First" }.ToString());
        }

        [Fact]
        public void RadiatorSymbolInfo_ToString_NamesSymbolPowerAndLength()
        {
            var symbol = new Document().AddElement(new FamilySymbol());

            // The expected text relies on the first element added to a fresh Document getting id
            // 1.
            Assert.Equal("symbolId=1;Power=500;Length=1200", new RadiatorSymbolInfo(symbol, 500, 1200).ToString());
        }

        [Fact]
        public void SelectedElementsInfo_KeepsPlacement()
        {
            var id = new ElementId(7);
            var point = new XYZ(1, 2, 3);
            var facing = new XYZ(0, 1, 0);
            var hand = new XYZ(1, 0, 0);

            // The three-argument constructor leaves FacingOrientation null and Rotation 0, and the
            // six-argument one sets facing, rotation and hand.
            var plain = new SelectedElementsInfo(id, point, null);
            var placed = new SelectedElementsInfo(id, point, null, facing, 1.5, hand);

            // Assert.Same requires that the very XYZ instances passed in come back.
            Assert.Same(point, plain.InsertionPoint);
            Assert.Null(plain.FacingOrientation);
            Assert.Equal(0, plain.Rotation);
            Assert.Same(facing, placed.FacingOrientation);
            Assert.Same(hand, placed.HandOrientation);
            Assert.Equal(1.5, placed.Rotation);
        }

        [Fact]
        public void VirtualGridGroupingManager_GivesThatGroupsInstancesInThatSpace()
        {
            var doc = new Document();
            var space = doc.AddElement(new Space());
            var otherSpace = doc.AddElement(new Space());
            var group = doc.AddElement(new Element());
            // Only this instance matches both the space and the group: the next one has no group,
            // and the one after it is in the other space.
            var wanted = doc.AddElement(new FamilyInstance { Space = space, GroupId = group.Id });
            doc.AddElement(new FamilyInstance { Space = space });
            doc.AddElement(new FamilyInstance { Space = otherSpace, GroupId = group.Id });

            IGroupingManager manager = new VirtualGridGroupingManager();

            // The group is passed as the text of its id, not as an ElementId.
            Assert.Equal(new List<FamilyInstance> { wanted }, manager.GetGroupElementsVG(space, group.Id.ToString()));
        }

        [Fact]
        public void LineComparer_JoinsRepeatedLines_NotReversedOnes()
        {
            XYZ a = new XYZ(0, 0, 0), b = new XYZ(1, 2, 0);
            // The comparer treats separate XYZ instances with equal coordinates as one line, but a
            // line running from b to a counts as different, so the set keeps two.
            var lines = new HashSet<Line>(new LineComparer())
            {
                Line.CreateBound(a, b),
                Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 0)),
                Line.CreateBound(b, a),
            };

            Assert.Equal(2, lines.Count);
        }

        [Fact]
        public void SmartBrowserMui_GetString_GivesDefaultForUnknownCode()
        {
            // An unknown code gives back the default that was passed in, not an error or an empty
            // string.
            Assert.Equal("Fallback", SmartBrowserMui.GetString("NoSuchCode", "Fallback"));
        }

        [Fact]
        public void CncCommandInfo_TakesPositionBeforeLength_AndNotifiesChanges()
        {
            // The numeric arguments are read in the order position from start or end, then length,
            // then tolerance, so 10, 250 and 0.5 land in those properties.
            var info = new CncCommandInfo(CncCommand.None, "G1", 10, 250, 0.5);

            Assert.Equal(10, info.DimensionFromStartEnd);
            Assert.Equal(250, info.CommandLength);
            Assert.Equal(0.5, info.CommandTolerance);
            // The parameterless constructor sets the code to an empty string rather than null.
            Assert.Equal("", new CncCommandInfo().CommandCode);
            // The setter has to raise PropertyChanged with the property's name, or
            // Assert.PropertyChanged fails.
            Assert.PropertyChanged(info, nameof(CncCommandInfo.CommandLength), () => info.CommandLength = 300);
        }

        [Fact]
        public void CutParserContracts_SheetIsParsedElement_EnumsDefaultToZero()
        {
            // A sheet result can be handled wherever a parsed element is expected.
            Assert.True(typeof(IParsedElement).IsAssignableFrom(typeof(IParsedSheat)));
            // The zero value of each enum is the member tested here, so a field that is never set
            // reads as None or Beam.
            Assert.Equal(CurvesConnectionType.None, default(CurvesConnectionType));
            Assert.Equal(MarkingInfoType.Beam, default(MarkingInfoType));
        }

        [Fact]
        public void Argument_GivesItsValueThroughIArgument()
        {
            // The value is read through the interface, so code that holds only IArgument still
            // sees the wrapped value.
            IArgument<string> argument = new Argument<string>("sheet1");

            Assert.Equal("sheet1", argument.Value);
        }
    }
}
