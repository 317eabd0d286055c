/*
 * Checks the static Tools helpers against literal expectations: folding and rooting of paths and
 * URLs, absolute-path detection, type lookup by name, value equality of nested arrays, type
 * relation checks, the design-mode flag and the timing of Beep and Sleep. Each test method calls
 * Tools directly and stands alone. Only the GetType test changes process-wide state, the entry
 * assembly, and it restores that state in a finally block so later tests see the original.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace SandcastleDocumenter.Tests
{
    [TestClass]
    public class ToolsTests
    {
        [TestMethod]
        public void ExpandPathFoldsDotsAndSeparatorsAndKeepsTheRoot()
        {
            // "." is dropped and "api\.." cancels out, leaving C:\docs\index.html.
            Assert.AreEqual(@"C:\docs\index.html", Tools.ExpandPath(@"C:\docs\.\api\..\index.html"));
            // Runs of separators collapse to one, while the drive stays the root.
            Assert.AreEqual(@"C:\a\b", Tools.ExpandPath(@"C:\\a\\\b"));
            // The scheme's "//" is kept, but the "//" after the host folds to one. "b/.." cancels,
            // and the trailing "/" stays.
            Assert.AreEqual("http://host/a/c/", Tools.ExpandPath("http://host//a/./b/../c/"));
            Assert.AreEqual(@"\\server\share\b", Tools.ExpandPath(@"\\server\share\a\..\b"));
            // Two ".." climb past the share but not past the server, so only the share may be
            // removed and the server name is the root.
            Assert.AreEqual(@"\\server\b", Tools.ExpandPath(@"\\server\a\..\..\b"));
            Assert.AreEqual("//server/b", Tools.ExpandPath("//server/a/../b"));
            // With no URL, forward and back slashes both come out as backslashes.
            Assert.AreEqual(@"a\b\c", Tools.ExpandPath(@"a/b\c"));
            // A leading ".." has nothing to cancel and is kept, while "x\.." cancels.
            Assert.AreEqual(@"..\y", Tools.ExpandPath(@"..\x\..\y"));
            Assert.AreEqual(@"a\", Tools.ExpandPath(@"a\b\..\"));
            // The ":" in the query is not taken for a drive or a scheme; only "./" is removed.
            Assert.AreEqual("http://host/q?x=a:b", Tools.ExpandPath("http://host/./q?x=a:b"));
            // A host with nothing after it, and a single leading separator that roots the path.
            Assert.AreEqual("http://h/", Tools.ExpandPath("http://h"));
            Assert.AreEqual("//server/", Tools.ExpandPath("//server"));
            Assert.AreEqual(@"\\server\", Tools.ExpandPath(@"\\server"));
            // On a rooted path, a ".." beyond the root is dropped: /a/.. leaves "/", and the
            // second ".." has nothing left to climb.
            Assert.AreEqual("/b", Tools.ExpandPath("/a/../../b"));
            Assert.AreEqual(@"\a\b", Tools.ExpandPath(@"\a\.\b"));
        }

        [TestMethod]
        public void IsAbsolutePathKnowsDrivesSharesAndUrls()
        {
            Assert.IsTrue(Tools.IsAbsolutePath(@"C:\a"));
            Assert.IsTrue(Tools.IsAbsolutePath(@"\\server\share"));
            Assert.IsTrue(Tools.IsAbsolutePath("http://host/a"));
            Assert.IsTrue(Tools.IsAbsolutePath("file:///C:/a"));
            Assert.IsTrue(Tools.IsAbsolutePath(@"file:///\\server\share"));
            // A file URL with neither a drive nor a share is expected to count as relative.
            Assert.IsFalse(Tools.IsAbsolutePath("file:///a/b"));
            Assert.IsFalse(Tools.IsAbsolutePath(@"a\b"));
        }

        [TestMethod]
        public void GetTypeFindsCachesAndSearchesTheEntryAssemblysReferences()
        {
            Assert.AreEqual(typeof(Tools), Tools.GetType("SandcastleDocumenter.Tools"));

            // Found ignoring case, the type is not given back for a case-sensitive lookup of that name.
            Assert.AreEqual(typeof(string), Tools.GetType("system.string", false, true));
            Assert.IsNull(Tools.GetType("system.string", false, false));

            // A type of an assembly the entry assembly references, which Type.GetType alone misses.
            var referenced = Assembly.GetEntryAssembly().GetReferencedAssemblies()
                .Select(Assembly.Load)
                .SelectMany(assembly => assembly.GetExportedTypes().Where(type => type.Assembly == assembly))
                .First(type => Type.GetType(type.FullName) == null);
            // The query takes the first exported type, declared in its own assembly, that
            // Type.GetType cannot find by full name alone. First throws if there is none, which
            // fails the test before Tools is called.
            Assert.AreEqual(referenced, Tools.GetType(referenced.FullName));

            Assert.IsNull(Tools.GetType("No.Such.Type"));
            // A true second argument asks for a TypeLoadException in place of null.
            Assert.ThrowsException<TypeLoadException>(() => Tools.GetType("No.Such.Type", true));

            // System's references include assemblies that this runtime does not ship: they are
            // passed over, and the lookup still fails as asked.
            var entry = Assembly.GetEntryAssembly();
            // Swapping the entry assembly changes which references Tools.GetType walks. The
            // finally block puts it back so that other tests keep the test host's entry assembly.
            Assembly.SetEntryAssembly(Assembly.Load("System"));
            try
            {
                Assert.IsNull(Tools.GetType("No.Such.Type"));
                Assert.ThrowsException<TypeLoadException>(() => Tools.GetType("No.Such.Type", true));
            }
            finally
            {
                Assembly.SetEntryAssembly(entry);
            }
        }

        [TestMethod]
        public void ObjectValueEqualsComparesArraysByValue()
        {
            Assert.IsTrue(Tools.ObjectValueEquals(3, 3));
            Assert.IsFalse(Tools.ObjectValueEquals("a", "b"));
            // Two distinct array instances with equal elements count as equal.
            Assert.IsTrue(Tools.ObjectValueEquals(new[] { 1, 2 }, new[] { 1, 2 }));
            Assert.IsFalse(Tools.ObjectValueEquals(new[] { 1, 2 }, new[] { 1, 2, 3 }));
            // Nested arrays are compared element by element at every level; the next assertion
            // differs only in the inner 3 against 4.
            Assert.IsTrue(Tools.ObjectValueEquals(new[] { new[] { 1 }, new[] { 2, 3 } }, new[] { new[] { 1 }, new[] { 2, 3 } }));
            Assert.IsFalse(Tools.ObjectValueEquals(new[] { new[] { 1 }, new[] { 2, 3 } }, new[] { new[] { 1 }, new[] { 2, 4 } }));
        }

        [TestMethod]
        public void TypeChecksFollowInterfacesAndInheritance()
        {
            Assert.IsTrue(Tools.TypeSupportsInterface(typeof(List<int>), typeof(IEnumerable<int>)));
            Assert.IsFalse(Tools.TypeSupportsInterface(typeof(string), typeof(IDisposable)));
            // ThrowsException requires exactly Exception, not a subclass, when the second type is
            // not an interface.
            Assert.ThrowsException<Exception>(() => Tools.TypeSupportsInterface(typeof(List<int>), typeof(object)));

            Assert.IsTrue(Tools.TypeIsOrInheritsFrom(typeof(ArgumentNullException), typeof(ArgumentException)));
            // A type counts as inheriting from itself, and the next assertion shows the relation
            // runs one way only.
            Assert.IsTrue(Tools.TypeIsOrInheritsFrom(typeof(string), typeof(string)));
            Assert.IsFalse(Tools.TypeIsOrInheritsFrom(typeof(ArgumentException), typeof(ArgumentNullException)));
        }

        [TestMethod]
        public void DesignModeIsOffOutsideTheDesigner()
        {
            Assert.IsFalse(Tools.DesignMode);
        }

        [TestMethod]
        public void BeepAndSleepLastAtLeastTheirDuration()
        {
            var watch = Stopwatch.StartNew();
            Tools.Beep(440, 120);
            // Only a lower bound on the elapsed time is checked, so slow machines still pass. The
            // failure message reports the measured milliseconds.
            Assert.IsTrue(watch.ElapsedMilliseconds >= 120, watch.ElapsedMilliseconds.ToString());

            watch.Restart();
            Tools.Sleep(80);
            Assert.IsTrue(watch.ElapsedMilliseconds >= 80, watch.ElapsedMilliseconds.ToString());
        }
    }
}
