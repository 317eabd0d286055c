/*
 * Creates a Manager, calls Configure and then Start, then waits for a key press.
 */
namespace TasksAndInstances
{
    using System;

    class Program
    {
        static void Main(string[] args)
        {
            var m = new Manager();
            m.Configure();
            m.Start();
            Console.ReadKey();
        }
    }
}
