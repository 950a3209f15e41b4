using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Consts;
using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    class Tables : BaseObjectContainer, ITables
    {

        public Tables(object tables)
            : base(tables)
        {
        }

        #region ITables Members

        public ITable this[int index]
        {
            get
            {
                // The public index is 1-based. this[1] looks up position 0.
                return new Table(this.GetByIndex(index - 1));
            }
        }

        #endregion
    }
}
