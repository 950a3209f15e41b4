using Lanrinix.WordConnector.Interfaces;

// ReSharper disable CheckNamespace
namespace Lanrinix.WordConnector.OO
{
    /// <summary>
    /// OO text tables behind the Word-style interface, which counts from 1.
    /// </summary>
    internal class Tables : BaseObjectContainer, ITables
    {
        public Tables(object tables)
            : base(tables)
        {
        }

        public ITable this[int index]
        {
            // Index 1 maps to OO position 0.
            get { return new Table(GetByIndex(index - 1)); }
        }
    }
}
