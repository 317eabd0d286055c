/*
 * Prints today's date and its day number within the year, then waits for console input before
 * exiting.
 */
using System;

namespace TestConsole.Application
{
    class Program
    {
        static void Main(string[] args)
        {
            DateTime today = DateTime.Now.Date;
            Console.WriteLine("Today is: {0}", today);

            // Counting from December 31 of the prior year makes January 1 day 1; February 1 gives
            // 32.
            TimeSpan interval = today - new DateTime(today.Year - 1, 12, 31);
            Console.WriteLine("This is day {0} of year {1}",
                interval.Days, today.Year);

            Console.WriteLine("Press any key to exit...");
            Console.ReadLine();
        }
    }
}
