/*
 * Exposes a shape collection by index; the lookup goes through BaseObjectContainer.GetByIndex and
 * each result is wrapped in a new Shape.
 */
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;

namespace Lanrinix.WordConnector.MSO
{
    internal class Shapes : BaseObjectContainer, IShapes
    {
        public Shapes(object shapes) : base(shapes) { }

        #region IShapes Members

        public IShape this[int index]
        {
            get { return new Shape(GetByIndex(index)); }
        }

        #endregion
    }
}
