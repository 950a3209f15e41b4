/*
 * Wraps a document's custom property collection. Add passes its five arguments straight to the
 * collection's Add member. The indexer wraps each Item result in a new DocumentProperty, and a
 * nested enumerator walks positions 1 to Count through that indexer. Each MoveNext reads Count and
 * each read of Current makes an Item call, so every step of a loop makes late-bound calls.
 */
using System;
using System.Collections.Generic;
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;
using System.Collections;

namespace Lanrinix.WordConnector.MSO
{
    class CustomDocumentProperties : BaseObjectContainer, IDocumentProperties, IEnumerable<DocumentProperty>
    {
        public CustomDocumentProperties(object properties)
            : base(properties)
        {

        }

        #region IDocumentProperties Members

        public IDocumentProperty Add(string name, bool linkToContent, object type, object value, object linkSource)
        {
            object[] pars = new object[5] { name, linkToContent, type, value, linkSource };
            // Add goes through plain reflection InvokeMember on the runtime type rather than
            // through DynamicLink, so unlike GetByIndex there is no second attempt when the call
            // fails.
            object docProp = list.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, list, pars);
            return new DocumentProperty(docProp);
        }

        /// <summary>
        /// The index goes to GetByIndex unchanged and so follows the collection's own numbering.
        /// The enumerator supplies 1 to Count.
        /// </summary>
        public IDocumentProperty this[int index]
        {
            get { return new DocumentProperty(this.GetByIndex(index)); }
        }

        #endregion

        #region IEnumerable<DocumentProperty> Members

        /// <summary>
        /// Each call returns a new enumerator at position 0, so separate loops over the same
        /// collection never share a position.
        /// </summary>
        public IEnumerator<DocumentProperty> GetEnumerator()
        {
            return new PropertyEnumenator(this);
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new PropertyEnumenator(this);
        }

        #endregion

        class PropertyEnumenator : IEnumerator<DocumentProperty>
        {
            CustomDocumentProperties wordDocumentProperties;
            /// <summary>
            /// 0 means before the first item, since Word counts from 1, so Current must not be read
            /// before MoveNext.
            /// </summary>
            int position = 0;
            public PropertyEnumenator(CustomDocumentProperties wordDocumentProperties)
            {
                this.wordDocumentProperties = wordDocumentProperties;
            }


            #region IEnumerator<DocumentProperty> Members

            public DocumentProperty Current
            {
                // Reads through the outer indexer, so each read of Current makes a fresh Item call
                // and returns a new wrapper object.
                get { return (DocumentProperty)wordDocumentProperties[position]; }
            }

            #endregion

            #region IDisposable Members

            /// <summary>
            /// After Dispose the collection reference is null, so a later MoveNext or Current
            /// throws NullReferenceException.
            /// </summary>
            public void Dispose()
            {
                this.wordDocumentProperties = null;
            }

            #endregion

            #region IEnumerator Members

            object IEnumerator.Current
            {
                get { return this.wordDocumentProperties[position]; }
            }

            public bool MoveNext()
            {
                position++;
                // With Count 3, positions 1, 2 and 3 return true, and 4 ends the loop.
                return position <= wordDocumentProperties.Count;
            }

            public void Reset()
            {
                position = 0;
            }

            #endregion
        }
    }
}
