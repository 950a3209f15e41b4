/*
 * Wraps a late-bound Word page setup object, mapping each property to a get or set of the
 * same-named Word property. Typed getters use a direct cast rather than Convert, so they rely on
 * Word returning exactly that boxed type, and any other type throws InvalidCastException.
 * Properties typed as object pass values through unchanged in both directions. LineNumbering
 * returns a new wrapper on each read.
 */
using System;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;

namespace Lanrinix.WordConnector.MSO
{
    class PageSetup : AbstractObjectClass, Interfaces.IPageSetup
    {
        public PageSetup(object PageSetup)
            : base(PageSetup)
        {
        }

        #region IPageSetup Members

        public ILineNumbering LineNumbering
        {
            get
            {
                return new LineNumbering(DynamicLink.InvokeGetProperty(Object, "LineNumbering"));
            }
        }

        /// <summary>
        /// Untyped, so callers get and set Word's raw orientation value with no conversion or range
        /// check.
        /// </summary>
        public object Orientation
        {
            get { return DynamicLink.InvokeGetProperty(Object, "Orientation"); }
            set { DynamicLink.InvokeSetProperty(Object, "Orientation", value); }
        }

        /// <summary>
        /// Margins are in points, so 72 is one inch. A value is sent as a float and must be unboxed
        /// as one when read.
        /// </summary>
        public float TopMargin
        {
            get { return (float)DynamicLink.InvokeGetProperty(Object, "TopMargin"); }
            set { DynamicLink.InvokeSetProperty(Object, "TopMargin", value); }
        }

        public float BottomMargin
        {
            get { return (float)DynamicLink.InvokeGetProperty(Object, "BottomMargin"); }
            set { DynamicLink.InvokeSetProperty(Object, "BottomMargin", value); }
        }

        public float LeftMargin
        {
            get { return (float)DynamicLink.InvokeGetProperty(Object, "LeftMargin"); }
            set { DynamicLink.InvokeSetProperty(Object, "LeftMargin", value); }
        }

        public float RightMargin
        {
            get { return (float)DynamicLink.InvokeGetProperty(Object, "RightMargin"); }
            set { DynamicLink.InvokeSetProperty(Object, "RightMargin", value); }
        }

        /// <summary>
        /// Also in points. GutterPos decides which side of the page the gutter is added to.
        /// </summary>
        public float Gutter
        {
            get { return (float)DynamicLink.InvokeGetProperty(Object, "Gutter"); }
            set { DynamicLink.InvokeSetProperty(Object, "Gutter", value); }
        }

        /// <summary>
        /// Distance in points from the page edge to the header. FooterDistance gives the same for
        /// the footer.
        /// </summary>
        public float HeaderDistance
        {
            get { return (float)DynamicLink.InvokeGetProperty(Object, "HeaderDistance"); }
            set { DynamicLink.InvokeSetProperty(Object, "HeaderDistance", value); }
        }

        public float FooterDistance
        {
            get { return (float)DynamicLink.InvokeGetProperty(Object, "FooterDistance"); }
            set { DynamicLink.InvokeSetProperty(Object, "FooterDistance", value); }
        }

        /// <summary>
        /// Page size is in points. For example, an 8.5 by 11 inch page reads as 612 by 792.
        /// </summary>
        public float PageWidth
        {
            get { return (float)DynamicLink.InvokeGetProperty(Object, "PageWidth"); }
            set { DynamicLink.InvokeSetProperty(Object, "PageWidth", value); }
        }

        public float PageHeight
        {
            get { return (float)DynamicLink.InvokeGetProperty(Object, "PageHeight"); }
            set { DynamicLink.InvokeSetProperty(Object, "PageHeight", value); }
        }

        /// <summary>
        /// Tray values pass through untyped, so callers must supply values Word accepts for paper
        /// trays.
        /// </summary>
        public object FirstPageTray
        {
            get { return DynamicLink.InvokeGetProperty(Object, "FirstPageTray"); }
            set { DynamicLink.InvokeSetProperty(Object, "FirstPageTray", value); }
        }

        public object OtherPagesTray
        {
            get { return DynamicLink.InvokeGetProperty(Object, "OtherPagesTray"); }
            set { DynamicLink.InvokeSetProperty(Object, "OtherPagesTray", value); }
        }

        public object SectionStart
        {
            get { return DynamicLink.InvokeGetProperty(Object, "SectionStart"); }
            set { DynamicLink.InvokeSetProperty(Object, "SectionStart", value); }
        }

        public object OddAndEvenPagesHeaderFooter
        {
            get { return DynamicLink.InvokeGetProperty(Object, "OddAndEvenPagesHeaderFooter"); }
            set { DynamicLink.InvokeSetProperty(Object, "OddAndEvenPagesHeaderFooter", value); }
        }

        public object DifferentFirstPageHeaderFooter
        {
            get { return DynamicLink.InvokeGetProperty(Object, "DifferentFirstPageHeaderFooter"); }
            set { DynamicLink.InvokeSetProperty(Object, "DifferentFirstPageHeaderFooter", value); }
        }

        public object VerticalAlignment
        {
            get { return DynamicLink.InvokeGetProperty(Object, "VerticalAlignment"); }
            set { DynamicLink.InvokeSetProperty(Object, "VerticalAlignment", value); }
        }

        public object SuppressEndnotes
        {
            get { return DynamicLink.InvokeGetProperty(Object, "SuppressEndnotes"); }
            set { DynamicLink.InvokeSetProperty(Object, "SuppressEndnotes", value); }
        }

        public object MirrorMargins
        {
            get { return DynamicLink.InvokeGetProperty(Object, "MirrorMargins"); }
            set { DynamicLink.InvokeSetProperty(Object, "MirrorMargins", value); }
        }

        /// <summary>
        /// The one bool property here. It unboxes with (bool), so if Word returns the flag as a
        /// number instead, the cast throws.
        /// </summary>
        public bool TwoPagesOnOne
        {
            get { return (bool)DynamicLink.InvokeGetProperty(Object, "TwoPagesOnOne"); }
            set { DynamicLink.InvokeSetProperty(Object, "TwoPagesOnOne", value); }
        }

        /// <summary>
        /// Untyped, like the tray and layout flags, so Word's raw gutter position value passes
        /// through unchanged.
        /// </summary>
        public object GutterPos
        {
            get { return DynamicLink.InvokeGetProperty(Object, "GutterPos"); }
            set { DynamicLink.InvokeSetProperty(Object, "GutterPos", value); }
        }

        #endregion
    }
}
