using Lanrinix.DynamicLinker;
using static Lanrinix.WordConnector.Consts;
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
                // The public index is 1-based, as Word's, and reaches Word unchanged.
                return new Table(this.GetByIndex(index));
            }
        }

        #endregion
    }
}
