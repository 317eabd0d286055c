/*
 * Starts Console.exe under mono as a child process with its input and output redirected. It calls
 * both of its net.tcp services the way the client does, then writes a key to its input and expects
 * it to exit. Finally it checks that each service wrote its call to standard output. Only the
 * first call retries, for up to 30 seconds, because the hosts may not be listening yet; the second
 * call is made once.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Threading;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Shared;

namespace Console.Tests
{
    [TestClass]
    public class ProgramTests
    {
        /// <summary>
        /// Calls the service as 001_Client's buttons do.
        /// </summary>
        private static DateTime CallLikeTheClient(string address)
        {
            // A fresh channel is made for each call and closed after the one reply, so every call
            // opens and ends its own connection.
            IWCFInterface proxy = ChannelFactory<IWCFInterface>.CreateChannel(new NetTcpBinding(), new EndpointAddress(address));
            DateTime date = proxy.GetDateTime();
            ((IClientChannel)proxy).Close();
            return date;
        }

        /// <summary>
        /// Calls again while the program is still starting: Mono reports a refused connection as
        /// a SocketException.
        /// </summary>
        private static DateTime CallWhenListening(string address)
        {
            var watch = Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    return CallLikeTheClient(address);
                }
                catch (Exception) when (watch.Elapsed < TimeSpan.FromSeconds(30))
                {
                    // Any failure inside the first 30 seconds waits 250 ms and tries again. After
                    // that the filter no longer matches, and the last exception reaches the test.
                    Thread.Sleep(250);
                }
            }
        }

        [TestMethod]
        public void HostsBothServicesUntilAKeyArrives()
        {
            var start = new ProcessStartInfo("mono", "Console.exe")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using (var program = Process.Start(start))
            {
                // Output is read asynchronously from the start, so the child is not blocked
                // writing to a full pipe; the text is only checked once the process has ended.
                var output = program.StandardOutput.ReadToEndAsync();
                try
                {
                    // .Date drops the time part of the returned value, so only the day is compared
                    // with DateTime.Today.
                    Assert.AreEqual(DateTime.Today, CallWhenListening("net.tcp://localhost:45454/WCFServiceUsingSimpleInjector").Date);
                    Assert.AreEqual(DateTime.Today, CallLikeTheClient("net.tcp://localhost:45455/WCFServiceNotUsingSimpleInjector").Date);

                    program.StandardInput.Write('q');
                    program.StandardInput.Close();
                    // This waits at most 30000 ms for the program to end after the key.
                    Assert.IsTrue(program.WaitForExit(30000), "The program did not end after a key.");
                }
                finally
                {
                    // The process is killed only if it is still running, so a failed assertion
                    // does not leave the child process behind.
                    if (!program.HasExited)
                        program.Kill();
                }

                // output.Result waits for the stream to end, which happens once the process has
                // exited or been killed.
                StringAssert.Contains(output.Result, "Using SimpleInjector GetDateTime called");
                StringAssert.Contains(output.Result, "Not Using SimpleInjector GetDateTime called");
            }
        }
    }
}
