/*
 * Wraps a list-format object and applies the default numbered or bulleted list by calling the
 * matching method late-bound with no arguments. Neither call returns a result or checks its
 * effect.
 */
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    internal class ListFormat: AbstractObjectClass, IListFormat
    {
        public ListFormat(object listFormat) : base(listFormat) { }

        #region IListFormat Members

        public void ApplyNumberDefault()
        {
            DynamicLink.InvokeMethod(innerObject, "ApplyNumberDefault");
        }

        public void ApplyBulletDefault()
        {
            DynamicLink.InvokeMethod(innerObject, "ApplyBulletDefault");
        }
        #endregion
    }
}
