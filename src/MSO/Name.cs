/*
 * Wraps one entry from a names collection and keeps both the Names wrapper that produced it and
 * that wrapper's raw collection object. RefersToBookmark builds a Bookmark over null, then assigns
 * the raw object it reads, reading the property again on each get.
 */
using System;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;

namespace Lanrinix.WordConnector.MSO
{
    class Name : AbstractObjectClass, Interfaces.IName
    {
        private Name( object name ) :
            base( name)
        {
        }
        private object names;

        public Name(object obj, Names names)
            : this(obj)
        {
            parent = names;
            this.names = parent.Object;
        }

        private Names parent;
        public Names Parent
        {
            get 
            {
                return parent;
            }
        }

        public Lanrinix.WordConnector.Interfaces.IBookmark RefersToBookmark
        {
            get 
            {
                Bookmark bookMark = new Bookmark((object)null);
                bookMark.Object = DynamicLink.InvokeGetProperty(this.innerObject, "RefersToBookmark");
                return bookMark;
            }
        }
    }
}
