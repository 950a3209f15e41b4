using System.Runtime.InteropServices;

namespace Lanrinix.WordConnector.MSO
{
    /// <summary>
    /// Base of the wrappers: holds the wrapped late-bound object.
    /// </summary>
    [ComVisible(false)]
    abstract class AbstractObjectClass
    {
        protected object innerObject;

        public AbstractObjectClass(object obj)
        {
            innerObject = obj;
        }

        /// <summary>
        /// The wrapped object; setting it points the wrapper at another one.
        /// </summary>
        public object Object
        {
            get { return innerObject; }
            set { innerObject = value; }
        }
    }
}
