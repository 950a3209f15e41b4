// Stand-in for the office suite's UNO service manager, its Desktop, the DispatchHelper and the
// PropertyValue struct. It keeps the documents the desktop loaded, in memory, and the suite's
// clipboard as a static text that only a test or the example sets.
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.sun.star
{
    public class ServiceManager
    {
        public ServiceManager()
        {
            Desktop = new Desktop();
        }

        public Desktop Desktop { get; private set; }

        /// <summary>The Desktop, a new DispatchHelper, or null for a service it does not have.</summary>
        public object createInstance(string name)
        {
            switch (name)
            {
                case "com.sun.star.frame.Desktop": return Desktop;
                case "com.sun.star.frame.DispatchHelper": return new DispatchHelper();
                default: return null;
            }
        }

        public object Bridge_GetStruct(string name)
        {
            if (name != "com.sun.star.beans.PropertyValue") throw new ArgumentException("Unknown struct " + name);
            return new PropertyValue();
        }
    }

    public class PropertyValue
    {
        public string Name { get; set; }
        public object Value { get; set; }

        /// <summary>The value of the named property among load or dispatch arguments.</summary>
        internal static object Find(object[] properties, string name)
        {
            return (properties ?? new object[0]).OfType<PropertyValue>().Where(p => p.Name == name).Select(p => p.Value).FirstOrDefault();
        }
    }

    public class Desktop
    {
        /// <summary>Every document loaded, in order.</summary>
        public List<TextDocument> Components { get; private set; } = new List<TextDocument>();

        /// <summary>
        /// A blank writer document for private:factory/swriter, else the file that a file URL
        /// names, read in the Word stand-in's text format.
        /// </summary>
        public TextDocument loadComponentFromURL(string url, string target, int searchFlags, object[] arguments)
        {
            TextDocument document;
            if (url == "private:factory/swriter") document = new TextDocument();
            else if (url.StartsWith("file:///")) document = TextDocument.Load(new Uri(url).LocalPath);
            else throw new ArgumentException("Unsupported URL " + url);
            document.URL = url;
            document.AsTemplate = Equals(PropertyValue.Find(arguments, "AsTemplate"), true);
            Components.Add(document);
            return document;
        }
    }

    /// <summary>Runs .uno: commands on the document of a frame, at its cursor.</summary>
    public class DispatchHelper
    {
        /// <summary>The suite's clipboard, pasted by .uno:Paste.</summary>
        public static string Clipboard;

        public object executeDispatch(object frame, string command, string targetFrame, int searchFlags, object[] arguments)
        {
            TextDocument document = ((Frame)frame).Document;
            switch (command)
            {
                case ".uno:Paste":
                    if (Clipboard != null) document.Insert(Clipboard);
                    break;
                case ".uno:InsertBreak":
                    document.Insert("\n");
                    break;
                case ".uno:InsertDoc":
                    // A filter names its module, as "HTML (StarWriter)" does; a text document takes Writer's.
                    string filter = (string)PropertyValue.Find(arguments, "FilterName");
                    if (filter.Contains("(Star") && !filter.Contains("(StarWriter)")) throw new ArgumentException("Not a text document filter: " + filter);
                    document.Insert(TextDocument.Load(new Uri((string)PropertyValue.Find(arguments, "Name")).LocalPath));
                    break;
                default:
                    throw new ArgumentException("Unsupported command " + command);
            }
            return null;
        }
    }
}
