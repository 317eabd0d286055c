using System;
using System.Windows;

namespace Client
{
    /// <summary>
    /// Starts the client: its one window is MainWindow.
    /// </summary>
    public class App : Application
    {
        [STAThread]
        public static void Main()
        {
            new App().Run(new MainWindow());
        }
    }
}
