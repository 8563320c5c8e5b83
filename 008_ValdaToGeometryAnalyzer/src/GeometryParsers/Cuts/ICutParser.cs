/*
 * Declares the contract for turning a parsed element and its cut info into a list of cuts. Each
 * IChainedCutParser link holds one of these.
 */
using ValdaTo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ValdaTo.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ValdaTo.GeometryAnalyzer.Models;
using ValdaTo.GeometryAnalyzer.ValueObjects;
using System.Collections.Generic;

namespace ValdaTo.GeometryAnalyzer.GeometryParsers.Cuts
{
    public interface ICutParser
    {
        List<ICut> Calculate(IParsedElement element, CutInfo cutInfo);
    }
}
