/*
 * Wraps a document's names collection. The string indexer looks an entry up through GetByName and
 * returns a Name that points back to this wrapper. The constructor reads Object from wordDocument,
 * so it throws NullReferenceException when wordDocument is null.
 */
using System;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;

namespace Lanrinix.WordConnector.MSO
{
    class Names : BaseObjectContainer, INames
    {
        private object document;
        private Document parent;

        public Names(object names, Document wordDocument)
            : base(names)
        {
            this.parent = wordDocument;
            this.document = parent.Object;

        }

        public object Object
        {
            get{return this.list;}
        }

        public Document Parent
        {
            get 
            { 
                return this.parent; 
            }
        }

        #region INames Members

        public IName this[string name]
        {
            get
            {
                return new Name(this.GetByName(name), this);
            }
        }

        #endregion
    }
}
