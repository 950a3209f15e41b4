/*
 * Wraps a late-bound text frame and exposes its TextRange, reading that property through the base
 * class's Object on each get and wrapping it in a new TextRange.
 */
using System;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;

namespace Lanrinix.WordConnector.MSO
{
    class TextFrame : AbstractObjectClass, Interfaces.ITextFrame
    {
        public TextFrame(object textFrame)
            : base(textFrame)
        {
        }

        #region ITextFrame Members

        public ITextRange TextRange
        {
            get 
            { 
                return new TextRange(DynamicLink.InvokeGetProperty(Object, "TextRange")); 
            }
        }

        #endregion
    }
}
