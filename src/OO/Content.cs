using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.OO
{
    /// <summary>
    /// A Writer document's text; Paste goes through the document's clipboard dispatch.
    /// </summary>
    class Content : MSO.AbstractObjectClass, IContent
    {
        private Document document;

        public Content(object text, Document document)
            : base(text)
        {
            this.document = document;
        }

        #region IContent Members

        public void Paste()
        {
            document.ClipboardPaste();
        }

        #endregion
    }
}
