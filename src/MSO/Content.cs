/*
 * Wraps a content object and forwards Paste to it as a late-bound method call with no arguments,
 * returning nothing.
 */
using System.Reflection;
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    internal class Content: AbstractObjectClass, IContent
    {
        public Content(object document) : base(document) { }

        #region IContent Members

        public void Paste()
        {
            DynamicLink.Invoke(innerObject, "Paste", BindingFlags.InvokeMethod);
        }
        #endregion
    }
}
