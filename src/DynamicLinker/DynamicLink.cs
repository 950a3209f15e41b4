using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Lanrinix.DynamicLinker
{
    /// <summary>
    /// Late-binding helper behind every wrapper: member calls by name, the office suite's service
    /// manager and dispatches, and creation of servers by ProgID.
    /// </summary>
    [ComVisible(false)]
    public static class DynamicLink
    {
        /// <summary>
        /// COM's "operation unavailable", the answer when no server of a ProgID is running.
        /// </summary>
        const int MK_E_UNAVAILABLE = unchecked((int)0x800401E3);

        /// <summary>
        /// Servers created without COM, by ProgID, so GetActiveObject can attach to them.
        /// </summary>
        static readonly Dictionary<string, object> running = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The office suite's service manager, set by the OO application.
        /// </summary>
        public static object ServiceManager { get; set; }

        #region Member calls

        /// <summary>
        /// Calls a member by name as IDispatch does: the name matches in any case, a property read
        /// binds to a method of that name as well as a method call to a property, and trailing
        /// optional arguments may be left out.
        /// </summary>
        public static object Invoke(object target, string name, BindingFlags flags, params object[] args)
        {
            if ((flags & (BindingFlags.GetProperty | BindingFlags.InvokeMethod)) != 0)
            {
                flags |= BindingFlags.GetProperty | BindingFlags.InvokeMethod;
            }
            flags |= BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance
                | BindingFlags.OptionalParamBinding;
            return target.GetType().InvokeMember(name, flags, null, target, args);
        }

        public static object InvokeMethod(object target, string name, params object[] args)
        {
            return Invoke(target, name, BindingFlags.InvokeMethod, args);
        }

        public static object InvokeGetProperty(object target, string name)
        {
            return Invoke(target, name, BindingFlags.GetProperty, null);
        }

        public static object InvokeSetProperty(object target, string name, object value)
        {
            return Invoke(target, name, BindingFlags.SetProperty, value);
        }

        #endregion

        #region Office suite

        /// <summary>
        /// A com.sun.star.beans.PropertyValue made by the service manager, with Name and Value set.
        /// </summary>
        public static object AddPropertyValues(string name, object value)
        {
            object property = InvokeMethod(ServiceManager, "Bridge_GetStruct", "com.sun.star.beans.PropertyValue");
            InvokeSetProperty(property, "Name", name);
            InvokeSetProperty(property, "Value", value);
            return property;
        }

        /// <summary>
        /// Runs a .uno: command on the document's frame through a DispatchHelper.
        /// </summary>
        public static object DispatchHelper(object document, string command, params object[] properties)
        {
            object frame = InvokeMethod(InvokeMethod(document, "getCurrentController"), "getFrame");
            object helper = InvokeMethod(ServiceManager, "createInstance", "com.sun.star.frame.DispatchHelper");
            return InvokeMethod(helper, "executeDispatch", frame, command, "", 0, properties);
        }

        /// <summary>
        /// The encoded file URL of a path, such as file:///home/a%20b.odt.
        /// </summary>
        public static string PathConverter(string path)
        {
            return new Uri(Path.GetFullPath(path)).AbsoluteUri;
        }

        #endregion

        #region Servers

        /// <summary>
        /// Creates a server by ProgID. Without COM the class whose full name is the ProgID is
        /// created, from the assembly named by the ProgID less its last part, and is kept as the
        /// running one.
        /// </summary>
        public static object CreateObject(string progID)
        {
            try
            {
                return Activator.CreateInstance(Type.GetTypeFromProgID(progID, true));
            }
            catch (NotImplementedException)
            {
                string assembly = progID.Substring(0, progID.LastIndexOf('.'));
                object server = Activator.CreateInstance(Type.GetType(progID + ", " + assembly, true));
                running[progID] = server;
                return server;
            }
        }

        /// <summary>
        /// The running server of a ProgID; throws the COMException COM gives when none runs.
        /// </summary>
        public static object GetActiveObject(string progID)
        {
            try
            {
                return Marshal.GetActiveObject(progID);
            }
            catch (NotImplementedException)
            {
                object server;
                if (running.TryGetValue(progID, out server)) return server;
                throw new COMException("Operation unavailable: no running " + progID, MK_E_UNAVAILABLE);
            }
        }

        /// <summary>
        /// Releases a COM object; anything else is left to the garbage collector.
        /// </summary>
        public static void ReleaseComObject(object o)
        {
            if (o != null && Marshal.IsComObject(o)) Marshal.ReleaseComObject(o);
        }

        #endregion
    }
}
