/*
 * Tracks the UNO text documents created through this wrapper in its own list, and answers lookups
 * and Count from that list rather than from the office process. Documents are created by calling
 * loadComponentFromUrl on the wrapped object. Each new one is wrapped, appended to the list and
 * then shown or hidden to match the parent application's Visible value. The integer indexer is
 * 1-based over that list, and the public SetVisible reapplies the parent's visibility to every
 * tracked document.
 */
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Lanrinix.WordConnector.OO
{
    class Documents : Lanrinix.WordConnector.MSO.AbstractObjectClass, IDocuments, IEnumerable
    {
        #region Private members

        IApplication parent;
        object missing = Missing.Value;
        /// <summary>
        /// Holds only documents opened through Add, in creation order; documents opened any other
        /// way are not listed.
        /// </summary>
        IList docsList = new ArrayList();

        #endregion

        public Documents(object documents, IApplication parent)
            : base(documents)
        {
            this.parent = parent;
        }

        public void SetVisible()
        {
            if (docsList.Count > 0)
            {
                for (int i = 0; i < docsList.Count; i++)
                {
                    SetVisible((docsList[i] as Document).Object);
                }
            }
        }

        /// <summary>
        /// Walks from the document to its controller, frame and container window, then sets that
        /// window's visibility to parent.Visible, so the parent must be able to report Visible
        /// here.
        /// </summary>
        void SetVisible(object Doc)
        {
            object cont = DynamicLink.Invoke(Doc, "getCurrentController", BindingFlags.InvokeMethod, null);
            object frame = DynamicLink.Invoke(cont, "getFrame", BindingFlags.InvokeMethod, null);
            object window = DynamicLink.Invoke(frame, "getContainerWindow", BindingFlags.InvokeMethod, null);
            DynamicLink.Invoke(window, "setVisible", BindingFlags.InvokeMethod, parent.Visible);
        }
        
        #region IDocuments Members

        /// <summary>
        /// Passes the converted file URL with AsTemplate set to true, so the file opens as a
        /// template in a new "_blank" frame.
        /// </summary>
        public IDocument Add(string template)
        {
            //Адрес файла нужно закодировать, и добавить file:///
            object[] arg = {DynamicLink.PathConverter(template), "_blank", 0,
                               new object[] {DynamicLink.AddPropertyValues("AsTemplate", true)}
                           };
            return AddFunc(Object, arg);
        }

        /// <summary>
        /// The document joins the list before SetVisible runs, so it is tracked even if changing
        /// its visibility throws.
        /// </summary>
        private Document AddFunc(object Docs, object[] arg)
        {
            //Добавляем документ
            object DocObj = DynamicLink.InvokeMethod(innerObject, "loadComponentFromUrl", arg);
            //Создадим класс Document, на основе представленного объекта
            Document Doc = new Document(DocObj, parent);
            //Добавим в наш список документов
            docsList.Add(Doc);

            SetVisible(DocObj);
            return Doc;
        }

        public IDocument Add()
        {
            // private:factory/swriter requests a new empty text document, with no load properties.
            object[] arg = { "private:factory/swriter", "_blank", 0, new object[0] };
            return AddFunc(innerObject, arg);
        }

        public IDocument this[int index]
        {
            // 1-based: this[1] returns the first document added, and this[0] or an index past
            // Count throws ArgumentOutOfRangeException from the ArrayList.
            get { return (IDocument)docsList[index-1]; }
        }

        public IDocument this[string name]
        {
            get { return null; }
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Counts only documents added through this wrapper.
        /// </summary>
        public int Count
        {
            get { return docsList.Count; }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
