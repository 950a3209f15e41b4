/*
 * Wraps a late-bound Word font object and maps each property to a get or set of the same-named
 * Word property. Getters convert the returned values to the declared .NET types. Underline is
 * write-only, and Color is returned as read.
 */
using System;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;

namespace Lanrinix.WordConnector.MSO
{
    class Font : IFont
    {
        public Font(object font)
        {
            innerFont = font;
        }

        /// <summary>
        /// Raw font object set once in the constructor. Every property reads or writes through it.
        /// </summary>
        object innerFont;


        #region IFont Members

        /// <summary>
        /// The setter sends an int, so fractional sizes cannot be set. The getter rounds half to
        /// even, so 10.5 reads back as 10 and 11.5 as 12.
        /// </summary>
        public int Size
        {
            get
            {
                // Word reports Size as a Single and Bold and Italic as numbers (-1 on, 0 off), so
                // they are converted rather than unboxed.
                return Convert.ToInt32(DynamicLink.InvokeGetProperty(innerFont, "Size"));
            }
            set
            {
                DynamicLink.InvokeSetProperty(innerFont, "Size", value);
            }
        }

        /// <summary>
        /// Convert.ToBoolean treats any nonzero value, including -1, as true and only 0 as false.
        /// </summary>
        public bool Bold
        {
            get
            {
                return Convert.ToBoolean(DynamicLink.InvokeGetProperty(innerFont, "Bold"));
            }
            set
            {
                DynamicLink.InvokeSetProperty(innerFont, "Bold", value);
            }
        }

        public bool Italic
        {
            get
            {
                return Convert.ToBoolean(DynamicLink.InvokeGetProperty(innerFont, "Italic"));
            }
            set
            {
                DynamicLink.InvokeSetProperty(innerFont, "Italic", value);
            }
        }

        /// <summary>
        /// Write-only and untyped, so the value reaches Word unchanged.
        /// </summary>
        public object Underline
        {
            set
            {
                DynamicLink.InvokeSetProperty(innerFont, "Underline", value);
            }
        }

        public string Name
        {
            get
            {
                // A direct (string) cast: a null result returns null and any non-string result
                // throws InvalidCastException.
                return (string)DynamicLink.InvokeGetProperty(innerFont, "Name");
            }
            set
            {
                DynamicLink.InvokeSetProperty(innerFont, "Name", value); 
            }
        }

        public object Color
        {
            get
            {
                return DynamicLink.InvokeGetProperty(innerFont, "Color");
            }
            set
            {
                DynamicLink.InvokeSetProperty(innerFont, "Color", value);
            }
        }

        #endregion
    }
}
