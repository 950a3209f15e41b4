/*
 * Wraps a document section and hands out its PageSetup and Headers. Each is read late-bound from
 * the section on every access and returned as a new wrapper.
 */
using System;
using Lanrinix.DynamicLinker;
using Lanrinix.WordConnector.Interfaces;

namespace Lanrinix.WordConnector.MSO
{
    internal class Section: AbstractObjectClass, ISection
    {
        public Section(object section) : base(section) { }

        #region ISection Members

        public IPageSetup PageSetup
        {
            get
            {
                return new PageSetup(DynamicLink.InvokeGetProperty(Object, "PageSetup"));
            }
        }

        public IHeaders Headers
        {
            get
            {
                return new Headers(DynamicLink.InvokeGetProperty(Object, "Headers"));
            }
        }

        #endregion
    }
}
