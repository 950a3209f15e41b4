/*
 * Base class for the OpenOffice collection wrappers. It holds one late-bound container and reaches
 * getCount, getByIndex and getByName through DynamicLink, with a second attempt when the first
 * throws. Count tries a property get and then a method call. The lookups try InvokeMethod and then
 * Invoke with InvokeMethod binding, and a failure in the second attempt propagates.
 */
using Lanrinix.DynamicLinker;
using System.Runtime.InteropServices;

namespace Lanrinix.WordConnector.OO
{
    [ComVisible(false)]
    abstract class BaseObjectContainer
    {
        protected object list;

        public BaseObjectContainer(object objects)
        {
            list = objects;
        }

        public int Count
        {
            get
            {
                try
                {
                    return (int)DynamicLink.Invoke(list, "getCount", System.Reflection.BindingFlags.GetProperty, null);
                }
                catch
                {
                    return (int)DynamicLink.InvokeMethod(list, "getCount", null);
                }
            }
        }

        /// <summary>
        /// These containers index from 0. Columns converts its 1-based index before calling, so
        /// index 0 here is the first item.
        /// </summary>
        protected object GetByIndex(int index)
        {
            try
            {
                return DynamicLink.InvokeMethod(list, "getByIndex", index);
            }
            catch
            {
                return DynamicLink.Invoke(list, "getByIndex", System.Reflection.BindingFlags.InvokeMethod, index);
            }
        }

        protected object GetByName(string name)
        {
            try
            {
                return DynamicLink.InvokeMethod(list, "getByName", name);
            }
            catch
            {
                return DynamicLink.Invoke(list, "getByName", System.Reflection.BindingFlags.InvokeMethod, name);
            }
        }
    }
}
