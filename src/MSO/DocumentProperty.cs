/*
 * Wraps one document property. Name and Value are passed through as late-bound property reads and
 * writes, and the numeric type code is translated to and from a .NET Type through the static types
 * table. Delete forwards to the object's Delete method.
 */
using System;
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    internal class DocumentProperty: AbstractObjectClass, IDocumentProperty
    {
        public DocumentProperty(object property) : base(property) { }

        /// <summary>
        /// The types of Office's property type codes 1 to 5: number, boolean, date, string, float.
        /// </summary>
        static readonly Type[] types = { typeof(int), typeof(bool), typeof(DateTime), typeof(string), typeof(double) };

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
        /// The word processor's type code, read and written as the matching .NET type.
        /// </summary>
        public Type Type
        {
            // Code n maps to types[n - 1]. For example, a code of 4 gives types[3], which is
            // typeof(string), and a code outside 1 to 5 throws IndexOutOfRangeException.
            get
            {
                return types[(int)DynamicLink.InvokeGetProperty(Object, "Type") - 1];
            }
            set
            {
                // Inverse lookup: typeof(double) sits at index 4, so 5 is written. A type absent
                // from the table gives IndexOf -1, so 0 is written.
                DynamicLink.InvokeSetProperty(Object, "Type", Array.IndexOf(types, value) + 1);
            }
        }

        #endregion
    }
}
