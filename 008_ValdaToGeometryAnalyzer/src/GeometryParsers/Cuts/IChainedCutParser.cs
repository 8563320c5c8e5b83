/*
 * Declares one link in a chain of cut parsers, holding a predicate over an element and its cut
 * info, the cut parser it uses, and the next link.
 */
using ValdaTo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ValdaTo.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ValdaTo.GeometryAnalyzer.Models;
using System;
using System.Collections.Generic;

namespace ValdaTo.GeometryAnalyzer.GeometryParsers.Cuts
{
    public interface IChainedCutParser
    {
        Func<IParsedElement, CutInfo,bool> Predicate { get; set; }
        IChainedCutParser Next { get; set; }
        ICutParser CutParser { get; set; }
        List<ICut> Calculate(IParsedElement beam,CutInfo cutInfo);
    }
}
