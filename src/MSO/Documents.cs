/*
 * Wraps the word processor's Documents collection and returns each document as a Document bound to
 * the owning application, so holders of a document can reach the application through it. Lookups
 * by position or name go through BaseObjectContainer, and creating documents calls the
 * collection's Add method late-bound.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;
using System.IO;
using System.Collections;

namespace Lanrinix.WordConnector.MSO
{
    internal class Documents: BaseObjectContainer, IDocuments, IEnumerable
    {
        #region Private members

        IApplication parent;
        object missing = Missing.Value;

        #endregion

        public Documents(object documents, IApplication parent) : base(documents)
        {
            this.parent = parent;
        }

        #region IDocuments Members

        /// <summary>
        /// Checks the template path on disk first, so a missing file raises FileNotFoundException
        /// carrying the path before any call reaches the COM object.
        /// </summary>
        public IDocument Add(string template)
        {
            if (!File.Exists(template)) throw new FileNotFoundException("Не удалось найти файл по адресу", template);
            object[] arg;
            object return_value;
            arg = new object[] { template };
            return_value = DynamicLink.InvokeMethod(list, "Add", arg);
            return new Document(return_value, parent);
        }

        /// <summary>
        /// Calls Add with no arguments and leaves the template choice to the word processor.
        /// </summary>
        public IDocument Add()
        {
            return new Document(DynamicLink.InvokeMethod(list, "Add", null), parent);
        }

        /// <summary>
        /// Each read builds a new Document wrapper, so two reads of the same index give distinct
        /// wrapper objects.
        /// </summary>
        public IDocument this[int index]
        {
            get
            {
                return new Document(GetByIndex(index), parent);
            }
        }

        public IDocument this[string name]
        {
            get
            {
                return new Document(GetByName(name), parent);
            }
        }

        #endregion

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
