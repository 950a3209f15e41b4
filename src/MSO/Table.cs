using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    /// <summary>
    /// Wraps a Word table; Range is fetched anew on every read.
    /// </summary>
    internal class Table : AbstractObjectClass, ITable
    {
        public Table(object table) : base(table) { }

        #region ITable Members

        public IRange Range
        {
            get { return new Range(DynamicLink.InvokeGetProperty(Object, "Range")); }
        }

        #endregion
    }
}
