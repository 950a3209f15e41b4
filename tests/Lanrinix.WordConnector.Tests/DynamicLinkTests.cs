/*
 * Tests the late-binding helpers in DynamicLink. Member names resolve in any letter case, and a
 * property and a method can each be reached through the other's call. A file path becomes a
 * percent-encoded file URL that decodes back to the full local path. Unknown server names make
 * both object creation and lookup of a running object throw.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Lanrinix.DynamicLinker;
using Xunit;

// DynamicLink and the stand-ins keep static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lanrinix.WordConnector.Tests
{
    public class DynamicLinkTests
    {
        [Fact]
        public void NamesBindInAnyCaseAndPropertiesAndMethodsAlike()
        {
            var text = new StringBuilder("abc");
            // The lowercase "length" still binds to StringBuilder.Length, which is 3 for "abc".
            Assert.Equal(3, DynamicLink.InvokeGetProperty(text, "length"));
            // ToString is a method, but it is reached here with the GetProperty flag.
            Assert.Equal("abc", DynamicLink.Invoke(text, "TOSTRING", BindingFlags.GetProperty, null));
            // Length is a property, but it is reached through InvokeMethod, so the binder treats
            // the two kinds of member alike.
            Assert.Equal(3, DynamicLink.InvokeMethod(text, "Length", null));
            // Setting Length to 1 cuts "abc" down to "a", which shows that the setter reached the
            // real object.
            DynamicLink.InvokeSetProperty(text, "LENGTH", 1);
            Assert.Equal("a", text.ToString());
        }

        [Fact]
        public void PathConverterGivesAnEncodedFileUrl()
        {
            // The folder name has a space and the file name has a non-ASCII letter, and both must
            // be percent-encoded.
            string path = Path.Combine(Path.GetTempPath(), "a b", "ü.odt");
            string url = DynamicLink.PathConverter(path);
            Assert.StartsWith("file:///", url);
            // The space becomes %20, and ü becomes its two UTF-8 bytes C3 BC, each encoded
            // separately.
            Assert.EndsWith("/a%20b/%C3%BC.odt", url);
            // Uri.LocalPath decodes the URL back to the full path, so the conversion loses
            // nothing.
            Assert.Equal(Path.GetFullPath(path), new Uri(url).LocalPath);
        }

        [Fact]
        public void ServersThatDoNotExistAreRefused()
        {
            // CreateObject may fail with any exception type, but GetActiveObject must raise a
            // COMException with this exact error code.
            Assert.ThrowsAny<Exception>(() => DynamicLink.CreateObject("NoSuch.Server"));
            var e = Assert.Throws<COMException>(() => DynamicLink.GetActiveObject("NoSuch.Server"));
            Assert.Equal(unchecked((int)0x800401E3), e.ErrorCode);
        }
    }
}
