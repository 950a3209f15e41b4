/*
 * Wraps a section object whose PageSetup and Headers always return null, so neither can be
 * navigated from here.
 */
namespace Lanrinix.WordConnector.OO
{
    class Section : MSO.AbstractObjectClass, Interfaces.ISection
    {
        public Section(object section) : base(section) { }
        public Interfaces.IPageSetup PageSetup
        {
            get { return null; }
        }

        public Interfaces.IHeaders Headers
        {
            get { return null; }
        }
    }
}
