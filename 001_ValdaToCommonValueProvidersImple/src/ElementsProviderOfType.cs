/*
 * Provides, through the value provider interface, the elements that
 * CollectorUtils.GetElementsOfCategoryClass returns for a document and the type set at
 * construction.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using System;

using ValdaTo.Common.ValueProviders.Interfaces;
using ValdaTo.ElementUtils;


namespace ValdaTo.Common.ValueProviders.Implementations.ElementValues {
    public class ElementsProviderOfType : IValueProvider<Document, List<Element>> {

        Type _type;

        public ElementsProviderOfType(Type type) {
            _type = type;
        }
        /// <summary>
        /// The type is fixed, but the document arrives on each call, so one provider can serve
        /// several documents.
        /// </summary>
        public List<Element> Provide(Document doc) {
            return CollectorUtils.GetElementsOfCategoryClass(doc, _type);
        }
    }
}
