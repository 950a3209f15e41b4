/*
 * Wraps a paragraph object and exposes its Range property as a new Range wrapper on every read, so
 * edits through it act on that paragraph's text.
 */
using System;
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;


namespace Lanrinix.WordConnector.MSO
{
    internal class Paragraph: AbstractObjectClass, IParagraph
    {
        public Paragraph(object paragraph) : base(paragraph) { }

        #region IParagraph Members

        public IRange Range
        {
            get
            {
                return new Range(DynamicLink.InvokeGetProperty(Object, "Range"));
            }
        }

        #endregion
    }
}
