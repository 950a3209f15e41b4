/*
 * Wraps a text-range object and reads and writes its Text property late-bound. The getter casts
 * the result to string, so a non-string value throws InvalidCastException.
 */
using System;
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    internal class TextRange: AbstractObjectClass, ITextRange
    {
        public TextRange(object textRange) : base(textRange) { }

        #region ITextRange Members

        public string Text
        {
            get
            {
                return (string)DynamicLink.InvokeGetProperty(Object, "Text");
            }
            set
            {
                DynamicLink.InvokeSetProperty(Object, "Text", value);
            }
        }

        #endregion
    }
}
