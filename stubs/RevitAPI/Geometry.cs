// Stand-in for Revit's XYZ, Curve and Line (RevitAPI.dll), which can't be had off a Revit machine.
// Only the members that the parts call, plus the XYZ constructor.
using System;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        private const double Tolerance = 1e-9;

        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public bool IsAlmostEqualTo(XYZ source)
        {
            return Math.Abs(X - source.X) <= Tolerance && Math.Abs(Y - source.Y) <= Tolerance && Math.Abs(Z - source.Z) <= Tolerance;
        }

        public override string ToString() => "(" + X + ", " + Y + ", " + Z + ")";
    }

    public abstract class Curve
    {
        private readonly XYZ[] endPoints;

        internal Curve(XYZ end0, XYZ end1)
        {
            endPoints = new[] { end0, end1 };
        }

        /// <summary>
        /// Index 0 is the start and 1 the end; any other index throws.
        /// </summary>
        public XYZ GetEndPoint(int index) => endPoints[index];
    }

    public class Line : Curve
    {
        private Line(XYZ end0, XYZ end1) : base(end0, end1)
        {
        }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2) => new Line(endpoint1, endpoint2);
    }
}
