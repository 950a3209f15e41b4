/*
 * Wraps a late-bound Word shape; each TextFrame read fetches the shape's TextFrame property and
 * wraps it in a new TextFrame object.
 */
using System;
using static Lanrinix.WordConnector.Consts;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;

namespace Lanrinix.WordConnector.MSO
{
    class Shape : AbstractObjectClass, Interfaces.IShape
    {
        public Shape(object shape) : base(shape) { }

        public ITextFrame TextFrame
        {
            get { return new TextFrame(DynamicLink.InvokeGetProperty(Object, "TextFrame")); }
        }
    }
}
