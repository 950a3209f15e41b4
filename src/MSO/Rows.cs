/*
 * Wraps a late-bound Word rows collection held in the inherited list field; Add wraps the new row,
 * and Alignment is write-only and forwarded unchanged.
 */
using Lanrinix.DynamicLinker;

namespace Lanrinix.WordConnector.MSO
{
    class Rows : BaseObjectContainer, Lanrinix.WordConnector.Interfaces.IRows
    {
        public Rows(object Rows) : base(Rows) { }
        public Interfaces.IRow Add()
        {
            return new Row(DynamicLink.InvokeMethod(list, "Add"));
        }



        public int Alignment
        {
            set
            {
                DynamicLink.InvokeSetProperty(list, "Alignment", value);
            }
        }
    }
}
