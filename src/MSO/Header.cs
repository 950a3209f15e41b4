/*
 * Wraps a header object and exposes its text Range, read through the Object accessor and wrapped
 * in a new Range on each access.
 */
using System;
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    internal class Header: AbstractObjectClass, IHeader
    {
        public Header(object header) : base(header) { }

        #region IHeader Members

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
