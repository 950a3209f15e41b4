using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    /// <summary>
    /// Wraps Word's Fields collection; the index counts from 1 and reaches Word unchanged.
    /// </summary>
    internal class Fields : BaseObjectContainer, IFields
    {
        public Fields(object fields) : base(fields) { }

        #region IFields Members

        public IField this[int index]
        {
            get { return new Field(GetByIndex(index)); }
        }

        public void Update()
        {
            DynamicLink.InvokeMethod(list, "Update");
        }

        #endregion
    }
}
