/*
 * Wraps a late-bound Word range and forwards text, formatting, navigation, insertion and table
 * access to it through DynamicLink or reflection. Object-valued getters fetch a property or call a
 * method on the current underlying object and wrap the result in a new wrapper. The indexers and
 * SetRange instead change what this instance points at and return it. The public two-object
 * indexer is the entry point for sub-ranges: it checks argument types and routes to one of two
 * private indexers.
 */
using System;
using System.Linq;
using static Lanrinix.WordConnector.Consts;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;
using System.Reflection;

namespace Lanrinix.WordConnector.MSO
{
    /// <summary>
    /// Word range wrapper. parent is the object whose Range member the indexers call; the
    /// one-argument constructor leaves it null, and the indexers then call the range's document.
    /// </summary>
    class Range : AbstractObjectClass, Interfaces.IRange
    {
        object parent;
        public Range(object range, object parent) : base(range) { this.parent = parent; }
        public Range(object range) : base(range) { parent = null; }

        /// <summary>Document text.</summary>
        public string Text
        {
            get
            {
                // Text goes through plain reflection on innerObject rather than DynamicLink; the
                // result is cast to string, so a non-string value throws.
                return (string)Object.GetType().InvokeMember("Text", BindingFlags.GetProperty, null, innerObject, new object[] { });
            }
            set
            {
                Object.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, innerObject, new object[] { value });
            }
        }

        private IRange this[int start, int end]
        {
            get
            {
                object[] lis = new object[] { start, end };
                // The resulting range replaces this wrapper's underlying object, so any caller
                // already holding this instance now sees the new range; the two-int form reads
                // Range as a property with start and end.
                Object = DynamicLink.Invoke(parent ?? DynamicLink.InvokeGetProperty(Object, "Document"),
                    "Range", BindingFlags.GetProperty, lis);
                return this;
            }
        }

        private IRange this[int Index]
        {
            get
            {
                object[] lis = new object[] { Index };
                // Unlike the two-int form, the single index is passed to Range as a method call.
                Object = DynamicLink.Invoke(parent ?? DynamicLink.InvokeGetProperty(Object, "Document"),
                    "Range", BindingFlags.InvokeMethod, lis);
                return this;
            }
        }

        public IRange this[object arg1, object arg2]
        {
            get
            {
                // Example: [3, 8] yields the range from 3 to 8, [5, null] uses the single-index
                // form, and any non-int argument, such as ["a", 2], returns null without touching
                // the underlying object.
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
                return new Font(DynamicLink.InvokeGetProperty(Object, "Font"));
            }
        }

        /// <summary>Deletes text.</summary>
        public void Delete()
        {
            DynamicLink.InvokeMethod(Object, "Delete", null);
        }


        /// <summary>ReadOnly Characters Collection,
        /// that contains character from specified position and specified count of characters.</summary>
        /// <param name="start">Position of first character.</param>
        /// <param name="length">Count of characters.</param>
        /// <returns>Collection.</returns>
        public ICharacters Characters(int start, int length)
        {
            // Both arguments go to Word's Characters as a method call, and the returned collection
            // is wrapped in a new Characters object.
            return new Characters(DynamicLink.Invoke(Object, "Characters", BindingFlags.InvokeMethod, 
                new object[] { start, length}));
        }

        /// <summary>Returns a ListFormat object that represents the list formatting for the specified range or selection.</summary>
        public IListFormat ListFormat
        {
            get { return new ListFormat(DynamicLink.InvokeGetProperty(Object, "ListFormat")); }
        }




        public IRange GoToNext(WdGoToItem what)
        {

            // Returns a new wrapper with no parent, so indexers on it resolve through that range's
            // own document.
            return new Range(DynamicLink.InvokeMethod(Object, "GoToNext", what));
        }




        public void InsertParagraphAfter()
        {
            DynamicLink.InvokeMethod(Object, "InsertParagraphAfter");
        }



        public void InsertBreak(int Type)
        {
            DynamicLink.InvokeMethod(Object, "InsertBreak", Type);

        }

        public ICells Cells
        {
            get { return new Cells(DynamicLink.InvokeGetProperty(Object, "Cells")); }
        }




        public void InsertFile(string FileName)
        {
            DynamicLink.InvokeMethod(Object, "InsertFile", FileName);
        }





        public IRange Next
        {
            get 
            {
                // Next passes the fixed arguments 2 and 1 to Word, whereas Previous passes none;
                // both results are wrapped without a parent.
                return new Range(DynamicLink.InvokeMethod(Object, "Next", 2, 1));
            }
        }

        public IRange Previous
        {
            get 
            {
                return new Range(DynamicLink.InvokeMethod(Object, "Previous"));
            }
        }

        public IParagraphFormat ParagraphFormat
        {
            get { return new ParagraphFormat(DynamicLink.InvokeGetProperty(Object, "ParagraphFormat")); }
        }


        public void InsertAfter(string Text)
        {
            DynamicLink.InvokeMethod(Object, "InsertAfter", Text);
        }

        public IRows Rows
        {
            get { return new Rows(DynamicLink.InvokeGetProperty(Object, "Rows")); }
        }

        public IInlineShapes InlineShapes
        {
            get { return new InlineShapes(DynamicLink.InvokeGetProperty(Object, "InlineShapes")); }
        }

        public IColumns Columns
        {
            get { return new Columns(DynamicLink.InvokeGetProperty(Object, "Columns")); }
        }

        public IRange SetRange(int from, int to)
        {
            // Word's SetRange returns nothing and moves this range itself.
            DynamicLink.InvokeMethod(Object, "SetRange", from, to);
            // Returning this lets callers chain further calls on the moved range.
            return this;
        }

        public int Start
        {
            // The property value is unboxed straight to int, so a value of any other type throws
            // InvalidCastException; End does the same.
            get { return (int)DynamicLink.InvokeGetProperty(Object, "Start"); }
        }

        public int End
        {
            get { return (int)DynamicLink.InvokeGetProperty(Object, "End"); }
        }
    }
}
