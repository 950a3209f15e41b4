/*
 * Wraps a paragraph-format object and passes its Alignment through as a plain int, with no mapping
 * to named values.
 */
using System;
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    internal class ParagraphFormat: AbstractObjectClass, IParagraphFormat
    {
        public ParagraphFormat(object paragraphFormat) : base(paragraphFormat) { }

        #region IParagraphFormat Members

        public int Alignment
        {
            get
            {
                // The result is unboxed straight to int, so a value of another type throws
                // InvalidCastException.
                return (int)DynamicLink.InvokeGetProperty(Object, "Alignment");
            }
            set
            {
                DynamicLink.InvokeSetProperty(Object, "Alignment", value);
            }
        }

        #endregion
    }
}
