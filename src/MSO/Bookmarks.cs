using System;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.OO;

// ReSharper disable CheckNamespace
namespace Lanrinix.WordConnector.MSO
{
    /// <summary>
    /// Wraps Word's Bookmarks collection; lookups by name and by index go to the base container,
    /// and each call builds a new wrapper.
    /// </summary>
    internal class Bookmarks : BaseObjectContainer, IBookmarks
    {
        public Bookmarks(object bookmarks)
            : base(bookmarks)
        {
        }

        public IBookmark this[string name]
        {
            get { return new Bookmark(GetByName(name)); }
        }

        public IBookmark this[int index]
        {
            get { return new Bookmark(GetByIndex(index)); }
        }

        public bool ShowHidden
        {
            get { return (Boolean)DynamicLink.InvokeGetProperty(list, "ShowHidden"); }
            set { DynamicLink.InvokeSetProperty(list, "ShowHidden", value); }
        }

        /// <summary>
        /// The range must be the Word Range type; any other IRange makes the cast yield null and the
        /// call throws before Word is reached.
        /// </summary>
        public IBookmark Add(string name, IRange range)
        {
            return new Bookmark(DynamicLink.InvokeMethod(list, "Add", name, (range as Range).Object));
        }

        /// <summary>
        /// Lets callers check a name before the name indexer, which would otherwise fail inside the
        /// COM call.
        /// </summary>
        public bool Exists(string name)
        {
            return (Boolean)DynamicLink.InvokeMethod(list, "Exists", name);
        }
    }
}
