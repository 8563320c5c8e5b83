/*
 * Extends IParsedElement with a profile contour built from vectors, corner points given by frame,
 * and the cuts found on the element.
 */
using ValdaTo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ValdaTo.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ValdaTo.GeometryAnalyzer.Models;
using ValdaTo.GeometryAnalyzer.ValueObjects;
using System.Collections.Generic;

namespace ValdaTo.GeometryAnalyzer.GeometryParsers.PartParsers
{
	public interface IParsedSheat : IParsedElement
	{
		ProfileByVectors ProfileContour { get; set; }
		BoundaryPointsByFrame CornerPoints { get; set; }
		/// <summary>
		/// Both the getter and the setter are public, so callers can replace the whole list.
		/// </summary>
		List<ICut> Cuts { get; set; }

	}
}
