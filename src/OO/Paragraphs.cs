/*
 * Adds paragraphs in a UNO-dispatched document by sending a break command to the parent Document's
 * object.
 */
using System;
using MSO = Lanrinix.WordConnector.MSO;
using Lanrinix.DynamicLinker;

namespace Lanrinix.WordConnector.OO
{
    class Paragraphs : MSO.AbstractObjectClass, Lanrinix.WordConnector.Interfaces.IParagraphs
    {
        Document parent;
        public Paragraphs(object paragraphs, Document parent) : base(paragraphs) { this.parent = parent; }

        public Interfaces.IParagraph Add()
        {
            DynamicLink.DispatchHelper(parent.Object, ".uno:InsertBreak", DynamicLink.AddPropertyValues("Kind", 1));
            // No paragraph wrapper is built, so Add always returns null to the caller.
            return null;
        }
    }
}
