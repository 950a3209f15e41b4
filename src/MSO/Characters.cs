/*
 * Wraps a Characters collection object and exposes its Font and its Last element. Each is read as
 * a late-bound property and wrapped anew on every access, so changes made through the returned
 * wrappers act on the live objects.
 */
using System;
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    internal class Characters: AbstractObjectClass, ICharacters
    {
        public Characters(object сharacters) : base(сharacters) { }

        #region ICharacters Members

        public IFont Font
        {
            get
            {
                return new Font(DynamicLink.InvokeGetProperty(innerObject, "Font"));
            }
        }

        public IRange Last
        {
            get
            {
                return new Range(DynamicLink.InvokeGetProperty(innerObject, "Last"));
            }
        }

        #endregion
    }

}
