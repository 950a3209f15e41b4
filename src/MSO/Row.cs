using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    /// <summary>
    /// Wraps a table row that Rows.Add returns.
    /// </summary>
    internal class Row : AbstractObjectClass, IRow
    {
        public Row(object row) : base(row) { }
    }
}
