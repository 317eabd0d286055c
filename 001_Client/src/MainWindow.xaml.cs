/*
 * Each button handler opens a one-off net.tcp channel to a service on the local machine, calls
 * GetDateTime, closes the channel and shows the date in a message box. The two handlers differ
 * only in port and endpoint path. A failed call aborts the channel and rethrows, so nothing is
 * shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Net.NetworkInformation;
using System.Collections.Concurrent;

using Shared;

namespace Client
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

        }

        private void  UsingSimpleInjectorWCFService_Click(object sender, RoutedEventArgs e)
        {
            // A new channel with default NetTcpBinding settings is created on every click and is
            // never reused.
            IWCFInterface proxy = ChannelFactory<IWCFInterface>.CreateChannel(new NetTcpBinding(), new EndpointAddress("net.tcp://localhost:45454/WCFServiceUsingSimpleInjector"));
            DateTime date;
            try
            {
                date = proxy.GetDateTime();
            }
            catch (Exception)
            {
                // A failed call leaves the channel faulted, so it is aborted before the failure
                // goes on.
                ((IClientChannel)proxy).Abort();
                throw;
            }
            // Close runs only after a successful call. A CommunicationException or
            // TimeoutException from Close is absorbed after Abort, so the date already read is
            // still displayed.
            try
            {
                ((IClientChannel)proxy).Close();
            }
            catch (CommunicationException)
            {
                ((IClientChannel)proxy).Abort();

            }
            catch (TimeoutException)
            {
                ((IClientChannel)proxy).Abort();

            }
            catch (Exception)
            {
                ((IClientChannel)proxy).Abort();
                // Any other close failure goes on to the caller, and the message box is skipped.
                throw;

            }
            MessageBox.Show(date.ToShortDateString());
        }

        private void NotUsingSimpleInjectorWCFService_Click(object sender, RoutedEventArgs e)
        {
            // Same sequence as the handler above, aimed at port 45455 and a different endpoint
            // path.
            IWCFInterface proxy = ChannelFactory<IWCFInterface>.CreateChannel(new NetTcpBinding(), new EndpointAddress("net.tcp://localhost:45455/WCFServiceNotUsingSimpleInjector"));
            DateTime date;
            try
            {
                date = proxy.GetDateTime();
            }
            catch (Exception)
            {
                ((IClientChannel)proxy).Abort();
                throw;
            }
            try
            {
                ((IClientChannel)proxy).Close();
            }
            catch (CommunicationException)
            {
                ((IClientChannel)proxy).Abort();

            }
            catch (TimeoutException)
            {
                ((IClientChannel)proxy).Abort();

            }
            catch (Exception)
            {
                ((IClientChannel)proxy).Abort();
                throw;

            }
            MessageBox.Show(date.ToShortDateString());
        }
    }
}
