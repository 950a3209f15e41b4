/*
 * Base class for the Word collection wrappers. It holds one late-bound collection object and reads
 * its Count and Item members through DynamicLink, so subclasses only wrap the raw objects it
 * returns. Each Item lookup first tries DynamicLink.InvokeMethod. If that throws, it retries with
 * DynamicLink.Invoke using InvokeMethod binding, and a failure in the retry propagates.
 */
using Lanrinix.DynamicLinker;
using static Lanrinix.WordConnector.Consts;
using System.Runtime.InteropServices;

namespace Lanrinix.WordConnector.MSO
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
                // The result is unboxed with (int), so a Count that comes back boxed as any other
                // numeric type throws InvalidCastException.
                return (int)DynamicLink.Invoke(list, "Count", System.Reflection.BindingFlags.GetProperty, null);
            }
        }

        protected object GetByIndex(int index)
        {
            try
            {
                return DynamicLink.InvokeMethod(list, "Item", index);
            }
            catch
            {
                return DynamicLink.Invoke(list, "Item", System.Reflection.BindingFlags.InvokeMethod, index);
            }

        }

        protected object GetByName(string name)
        {
            try
            {
                return DynamicLink.InvokeMethod(list, "Item", name);
            }
            catch
            {
                return DynamicLink.Invoke(list, "Item", System.Reflection.BindingFlags.InvokeMethod, name);
            }
        }
    }
}
