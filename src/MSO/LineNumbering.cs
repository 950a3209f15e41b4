/*
 * Wraps a line-numbering object and passes Active through DynamicLink unchanged, so reads and
 * writes carry whatever Object value the caller or Word supplies.
 */
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;

// ReSharper disable CheckNamespace
namespace Lanrinix.WordConnector.MSO
{
    internal class LineNumbering : AbstractObjectClass, ILineNumbering
    {
        public LineNumbering(object LineNumbering)
            : base(LineNumbering)
        {
        }

        public object Active
        {
            get { return DynamicLink.InvokeGetProperty(Object, "Active"); }
            set { DynamicLink.InvokeSetProperty(Object, "Active", value); }
        }
    }
}
