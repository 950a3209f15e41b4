using System;
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    internal class DocumentProperty: AbstractObjectClass, IDocumentProperty
    {
        public DocumentProperty(object property) : base(property) { }

        #region IDocumentProperty Members

        public string Name
        {
            get
            {
                return (string)DynamicLink.InvokeGetProperty(Object, "Name");
            }
            set
            {
                DynamicLink.InvokeSetProperty(Object, "Name", value);
            }
        }

        public object Value
        {
            get
            {
                return DynamicLink.InvokeGetProperty(Object, "Value");
            }
            set
            {
                DynamicLink.InvokeSetProperty(Object, "Value", value);
            }
        }

        public void Delete()
        {
            DynamicLink.InvokeMethod(innerObject, "Delete", null);
        }

        /// <summary>
        /// The getter returns the runtime type of the Value the word processor reports, while the
        /// setter passes the given Type object through unchanged.
        /// </summary>
        public Type Type
        {
            get
            {
                // This throws if the property read returns null.
                return (DynamicLink.InvokeGetProperty(Object, "Type")).GetType();
            }
            set
            {
                DynamicLink.InvokeSetProperty(Object, "Type", value);
            }
        }

        #endregion
    }
}
