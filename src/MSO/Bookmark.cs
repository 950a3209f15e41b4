/*
 * Wraps one Word bookmark object and forwards each of its properties by name. Range, Name and
 * Index go through DynamicLink, while Empty is read and written through reflection on the object's
 * runtime type.
 */
using System;
using System.Reflection;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.OO;

// ReSharper disable CheckNamespace
namespace Lanrinix.WordConnector.MSO
{
    internal class Bookmark : AbstractObjectClass, IBookmark
    {
        private Object missing = Missing.Value;

        public Bookmark(object bookmark)
            : base(bookmark)
        {
        }

        public IRange Range
        {
            // The returned range is built from the Word range type; its indexers use its document.
            get { return new Range(DynamicLink.InvokeGetProperty(innerObject, "Range")); }
            // The setter needs the Range wrapper; any other IRange casts to null, and the setter
            // then throws before Word sees the value.
            set { DynamicLink.InvokeSetProperty(innerObject, "Range", (value as Range).Object); }
        }

        public String Name
        {
            get
            {
                // The cast expects a string from Word, and a null result passes through as null.
                return (String)DynamicLink.InvokeGetProperty(innerObject, "Name");
            }
            set
            {
                DynamicLink.InvokeSetProperty(innerObject, "Name", value); 
            }
        }
        public int Index
        {
            get
            {
                return (int)DynamicLink.InvokeGetProperty(innerObject, "Index");
            }
            set
            {
                DynamicLink.InvokeSetProperty(innerObject, "Index", value);
            }
        }

        public Boolean Empty
        {
            get 
            { 
                    // InvokeMember with GetProperty and an empty argument array reads the
                    // property; a non-Boolean result makes the unboxing cast throw.
                    return (Boolean)innerObject.GetType()
                        .InvokeMember("Empty", BindingFlags.GetProperty, (Binder)null, innerObject, new Object[] { }); 
            }

            set 
            { 
                    innerObject.GetType()
                        .InvokeMember("Empty", BindingFlags.SetProperty, (Binder)null, innerObject, new Object[] { value });
            }
        }
    }
}
