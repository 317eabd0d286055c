/*
 * Runs the TestConsoleApplication entry point in-process, with console output captured in a
 * StringWriter and input holding one newline. It then checks the two printed lines against today's
 * date and checks that the newline was consumed.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TestConsole.Application.Tests
{
    [TestClass]
    public class ProgramTests
    {
        [TestMethod]
        public void PrintsTodayAndItsDayOfTheYearThenWaitsForEnter()
        {
            var output = new StringWriter();
            var input = new StringReader(Environment.NewLine);
            var originalOut = Console.Out;
            var originalIn = Console.In;
            Console.SetOut(output);
            Console.SetIn(input);
            try
            {
                // The entry point takes a string array of arguments, so the invoke array holds one
                // empty string array.
                Assembly.Load("TestConsoleApplication").EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // Restoring both streams in finally keeps later tests off this writer and reader
                // even if the entry point throws.
                Console.SetOut(originalOut);
                Console.SetIn(originalIn);
            }

            var today = DateTime.Now.Date;
            var lines = output.ToString().Split(Environment.NewLine);
            // Adding today to the string uses DateTime's default text for midnight of today in the
            // current culture, so the program must print the same form.
            Assert.AreEqual("Today is: " + today, lines[0]);
            Assert.AreEqual(string.Format("This is day {0} of year {1}", today.DayOfYear, today.Year), lines[1]);
            // Enter was read: nothing is left on the input.
            Assert.AreEqual(-1, input.Peek());
        }
    }
}
