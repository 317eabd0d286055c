/*
 * Prints what Tools gives for several path strings, two type-name lookups, an array comparison,
 * two type-relationship checks and the design-mode flag. It then times a beep and a sleep
 * together.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace SandcastleDocumenter.Example
{
    /// <summary>
    /// Calls each of Tools' helpers once and prints what it gives.
    /// </summary>
    class Program
    {
        static void Main()
        {
            // The paths mix "." and ".." segments, doubled slashes, a UNC share and mixed
            // separators, and each is printed with its expanded form and whether it counts as
            // absolute.
            foreach (var path in new[] { @"C:\docs\.\api\..\index.html", "http://host//a/./b/../c/", @"\\server\share\a\..\b", "a/b\\c" })
                Console.WriteLine("ExpandPath({0}) = {1}, absolute: {2}", path, Tools.ExpandPath(path), Tools.IsAbsolutePath(path));

            Console.WriteLine("GetType(System.Int32) = " + Tools.GetType("System.Int32"));
            Console.WriteLine("GetType(System.Console), found through the references = " + Tools.GetType("System.Console"));
            // Two separate array instances with the same elements, so the printed result shows how
            // ObjectValueEquals compares contents.
            Console.WriteLine("ObjectValueEquals(new[] { 1, 2 }, new[] { 1, 2 }) = " + Tools.ObjectValueEquals(new[] { 1, 2 }, new[] { 1, 2 }));
            Console.WriteLine("TypeSupportsInterface(List<int>, IEnumerable<int>) = " + Tools.TypeSupportsInterface(typeof(List<int>), typeof(IEnumerable<int>)));
            Console.WriteLine("TypeIsOrInheritsFrom(ArgumentNullException, ArgumentException) = " + Tools.TypeIsOrInheritsFrom(typeof(ArgumentNullException), typeof(ArgumentException)));
            Console.WriteLine("DesignMode = " + Tools.DesignMode);

            var watch = Stopwatch.StartNew();
            // The elapsed time covers both calls, so the printout shows how long the two calls
            // took together against their 300 ms of requested durations.
            Tools.Beep(440, 200);
            Tools.Sleep(100);
            Console.WriteLine("Beep(440, 200) and Sleep(100) took {0} ms", watch.ElapsedMilliseconds);
        }
    }
}
