/*
 * Wraps a late-bound Word column; each Cells read fetches the live Cells property and wraps it in
 * a new Cells object.
 */
using System;
using static Lanrinix.WordConnector.Consts;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;

namespace Lanrinix.WordConnector.MSO
{
    class Column : AbstractObjectClass, Interfaces.IColumn
    {
        public Column(object Column) : base(Column) { }

        public ICells Cells
        {
            get { return new Cells(DynamicLink.InvokeGetProperty(Object, "Cells")); }
        }
    }
}
