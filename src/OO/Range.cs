/*
 * Implements the IRange interface over a UNO object, but only Text's setter and Columns reach that
 * object. Every other member returns a fixed value, null or the instance itself, or does nothing,
 * so code shared with the Word wrapper gets null or zero here.
 */
using System;
using System.Linq;
using static Lanrinix.WordConnector.Consts;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;

namespace Lanrinix.WordConnector.OO
{
    class Range : MSO.AbstractObjectClass, Interfaces.IRange
    {
        public Range(object range) : base(range) { }

        /// <summary>Document text.</summary>
        public string Text
        {
            get
            {
                // The getter returns an empty string whatever the object holds; the setter passes
                // the value to the object's setFormula method.
                return "";
            }
            set
            {
                DynamicLink.InvokeMethod(Object, "setFormula", value);
            }
        }

        private IRange this[int start, int end]
        {
            get
            {
                // Both private indexers ignore their arguments and return this unchanged, so the
                // public indexer's type checks only decide between this and null.
                return this;
            }
        }

        private IRange this[int Index]
        {
            get { return this; }
        }

        public IRange this[object arg1, object arg2]
        {
            get
            {
                // Example: [3, 8] and [5, null] both return this instance, while ["a", 2] returns
                // null.
                if (arg2 == null) 
                { 
                    if (arg1 is int) return this[(int)arg1];
                    else return null;
                } 
                else 
                {
                    if ((arg1 is int) && (arg2 is int)) return this[(int)arg1, (int)arg2]; 
                    else return null;
                }
            }
        }

        /// <summary>Returns an object that represents the character formatting of a range or selection.</summary>
        public IFont Font
        {
            get
            {
                // Font, Characters, ListFormat, GoToNext, Cells, Previous, ParagraphFormat, Rows,
                // InlineShapes, Next and SetRange all return null; callers must check before
                // dereferencing.
                return null;
            }
        }

        /// <summary>Deletes text.</summary>
        public void Delete()
        {
        }


        /// <summary>ReadOnly Characters Collection,
        /// that contains character from specified position and specified count of characters.</summary>
        /// <param name="start">Position of first character.</param>
        /// <param name="length">Count of characters.</param>
        /// <returns>Collection.</returns>
        public ICharacters Characters(int start, int length)
        {
            return null;
        }

        /// <summary>Returns a ListFormat object that represents the list formatting for the specified range or selection.</summary>
        public IListFormat ListFormat
        {
            get { return null; }
        }




        public IRange GoToNext(WdGoToItem what)
        {

            return null;
        }




        /// <summary>
        /// InsertParagraphAfter, like Delete, InsertBreak, InsertFile and InsertAfter, has an empty
        /// body and leaves the document unchanged.
        /// </summary>
        public void InsertParagraphAfter()
        {

        }



        public void InsertBreak(int Type)
        {

        }

        public ICells Cells
        {
            get { return null; }
        }




        public void InsertFile(string FileName)
        {

        }

        public IRange Previous
        {
            get { return null; }
        }

        public IParagraphFormat ParagraphFormat
        {
            get { return null; }
        }

        public void InsertAfter(string Text)
        {

        }

        public IRows Rows
        {
            get { return null; }
        }

        public IInlineShapes InlineShapes
        {
            get { return null; }
        }

        public IColumns Columns
        {
            // Columns calls getColumns on the object and passes the object itself as the Columns
            // wrapper's second argument.
            get { return new Columns(DynamicLink.InvokeMethod(Object, "getColumns"), Object); }
        }

        public IRange Next
        {
            get { return null; }
        }

        public IRange SetRange(int from, int to)
        {
            return null;
        }

        public int Start
        {
            // Start and End both report 0 for any range.
            get { return 0; }
        }

        public int End
        {
            get { return 0; }
        }
    }
}
