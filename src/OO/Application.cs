using System;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;
using System.Runtime.InteropServices;

namespace Lanrinix.WordConnector.OO
{
    [ComVisible(false)]
    public class Application : Interfaces.IApplication
    {
        private object application;
        private Documents documents;
        private bool visible;

        public Application()
        {
            // CreateObject throws if neither the ProgID nor its stand-in is there, so construction
            // fails without an OpenOffice install.
            // ServiceManager is static on DynamicLink, so it is shared process-wide. Creating
            // another Application replaces it.
            DynamicLink.ServiceManager = DynamicLink.CreateObject("com.sun.star.ServiceManager");

            // The Desktop is the object held as the application.
            application = DynamicLink.InvokeMethod(DynamicLink.ServiceManager, "createinstance", "com.sun.star.frame.Desktop");

            documents = new Documents(this.application, this);
            // Documents start visible. Only the Visible setter changes this and pushes the change
            // to open documents.
            visible = true;
        }

        #region IApplication Members

        public bool Visible
        {
            get
            {
                return visible;

            }
            set
            {
                visible = value;
                documents.SetVisible();
            }
        }

        public bool ScreenUpdating
        {
            set
            {
            }
        }

        public IDocument ActiveDocument
        {
            get
            {
                return null;
            }

        }

        public bool DisplayAlerts
        {
            set
            {
            }
        }

        public IDocuments Documents
        {
            get 
            { 
                return documents; 
            }
        }

        public void Quit()
        {
        }

        #endregion

        #region IActivate Members

        public void Activate()
        {
        }


        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases the Desktop COM reference and then forces a collection. The finalizer runs this
        /// same path when Dispose was not called.
        /// </summary>
        public void Dispose()
        {
            DynamicLink.ReleaseComObject(application);
            GC.GetTotalMemory(true);
            GC.Collect(0);
            GC.SuppressFinalize(this);
        }
        ~Application()
        {
            this.Dispose();
        }


        #endregion
    }
}
