using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    /// <summary>
    /// Wraps a section's headers; the index is Word's header code, from 1.
    /// </summary>
    internal class Headers : BaseObjectContainer, IHeaders
    {
        public Headers(object headers) : base(headers) { }

        #region IHeaders Members

        public IHeader this[int index]
        {
            get { return new Header(GetByIndex(index)); }
        }

        #endregion
    }
}
