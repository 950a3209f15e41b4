/*
 * Wraps a Word sentences collection and exposes each sentence as a Range. Every read makes a
 * GetByIndex call and returns a new Range with no parent document.
 */
using System;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;

namespace Lanrinix.WordConnector.MSO
{
    class Sentences : BaseObjectContainer, ISentences
    {
        public Sentences(object sentences)
            : base(sentences)
        {

        }

        #region ISentences Members

        /// <summary>
        /// The index reaches the collection unchanged.
        /// </summary>
        public IRange this[int index]
        {
            get 
            { 
                return new Range(this.GetByIndex(index)); 
            }
        }

        #endregion
    }
}
