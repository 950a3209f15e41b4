/*
 * Wraps the word processor's Application automation object, either starting a new instance or
 * attaching to one already running, and hands out Document and Documents wrappers that hold a
 * reference back to it. Members are reached by name through DynamicLink or plain reflection, so
 * nothing binds to a type library. The disposed flag decides whether Dispose quits the process: it
 * is set when attaching to a running instance and after Quit. Dispose releases the COM reference
 * whether or not it quits. Two COM-visible subclasses expose the two constructor modes under fixed
 * ProgIDs.
 */
using System;
using Lanrinix.WordConnector.Interfaces;
using Lanrinix.DynamicLinker;
using System.Runtime.InteropServices;

namespace Lanrinix.WordConnector.MSO
{
    [ComVisible(false)]
    public class Application: IApplication, IDisposable
    {
        private object application;
        private Documents documents;

        public Application()
            : this(false)
        {
        }

        /// <summary>
        /// True once Dispose should no longer call Quit; only the attaching constructor and Quit
        /// set it before Dispose runs.
        /// </summary>
        bool disposed = false;

        public Application(bool connectToExisting)
        {
            // Attaching takes the instance registered as running through GetActiveObject, while
            // the other branch starts a new one with CreateObject.
            if (connectToExisting)
            {
                string appProgID = "Word.Application";
                application = DynamicLink.GetActiveObject(appProgID);
                documents = new Documents(DynamicLink.Invoke(application, "Documents", System.Reflection.BindingFlags.GetProperty, null), this);
                // Marking an attached instance as disposed makes Dispose release it without
                // quitting, so the running program stays open.
                disposed = true;
            }
            else
            {
                string appProgID = "Word.Application";
                application = DynamicLink.CreateObject(appProgID);
                documents = new Documents(DynamicLink.Invoke(application, "Documents", System.Reflection.BindingFlags.GetProperty, null), this);
            }
        }

        #region Application Members

        /// <summary>
        /// Calls Type.InvokeMember directly; the getter casts the result to bool, so a non-boolean
        /// value throws InvalidCastException.
        /// </summary>
        public bool Visible
        {
            set
            {
                System.Type t = application.GetType();
                t.InvokeMember("Visible", System.Reflection.BindingFlags.SetProperty, null, application, new object[] { value });
            }
            get
            {
                System.Type t = application.GetType();
                return (bool)t.InvokeMember("Visible", System.Reflection.BindingFlags.GetProperty, null, application, new object[] { });
            }
        }

        public bool ScreenUpdating
        {
            set { DynamicLink.InvokeSetProperty(application, "ScreenUpdating", value); }
        }

        /// <summary>
        /// Each read wraps whichever document is active at that moment in a new Document, so two
        /// reads can wrap different documents.
        /// </summary>
        public IDocument ActiveDocument
        {
            get
            {
                return new Document(DynamicLink.InvokeGetProperty(application, "ActiveDocument"), this);
            }
        }

        public bool DisplayAlerts
        {
            set
            {
                DynamicLink.InvokeSetProperty(application, "DisplayAlerts", value);
            }
        }

        /// <summary>
        /// Each access fetches the collection by reflection and returns a new wrapper bound to this
        /// application.
        /// </summary>
        public IDocuments Documents
        {
            get
            {
                System.Type t = application.GetType();
                object return_value = t.InvokeMember("Documents", System.Reflection.BindingFlags.GetProperty, null, application, null);
                return new Documents(return_value, this);
            }
        }

        /// <summary>
        /// Setting disposed after quitting lets a later Dispose release the reference without
        /// calling Quit again.
        /// </summary>
        public void Quit()
        {
            DynamicLink.InvokeMethod(application, "Quit", null);
            disposed = true;
        }

        public void Activate()
        {
            DynamicLink.InvokeMethod(application, "Activate", null);
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Quits only when no earlier step marked the instance done. GetTotalMemory(true) forces a
        /// full collection before returning, and Collect(0) then runs a generation-0 pass.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                this.Quit();
                disposed = true;
            }
            DynamicLink.ReleaseComObject(application);
            GC.GetTotalMemory(true);
            GC.Collect(0);
        }

        #endregion
    }


    /// <summary>
    /// COM clients create this class to start a new instance. ClassInterfaceType.None exposes only
    /// the implemented interfaces, not a generated class interface.
    /// </summary>
    [Guid("C7471666-ADFA-31AA-B9C9-007D312719E0"),
    ProgId("Lanrinix_WordConnector_MSO_Application"),
     ClassInterfaceAttribute(ClassInterfaceType.None),
     ComVisible(true)]
    public class Lanrinix_WordConnector_MSO_Application : Application
    {
        public Lanrinix_WordConnector_MSO_Application()
            : base(false)
        {
        }

    }

    /// <summary>
    /// COM-visible variant that attaches to the running instance, so disposing it releases the
    /// reference without quitting.
    /// </summary>
    [Guid("072447F7-38BA-4d1a-8C1E-A77E879276A7"),
    ProgId("Lanrinix_WordConnector_MSO_ActiveApp"),
     ClassInterfaceAttribute(ClassInterfaceType.None),
     ComVisible(true)]
    public class Lanrinix_WordConnector_MSO_ActiveApp : Application
    {
        public Lanrinix_WordConnector_MSO_ActiveApp()
            : base(true)
        {
        }

    }
}
