/*
 * Checks that NLogErrorHandler turns an exception into a fault whose code is the exception's type
 * name, whose reason is its message, and whose ExceptionDetail holds the whole inner-exception
 * chain. It also checks that the handler reports the error as handled.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Console.Tests
{
    [TestClass]
    public class NLogErrorHandlerTests
    {
        [TestMethod]
        public void FaultCarriesTheTypeTheMessageAndTheInnerChain()
        {
            var handler = new NLogErrorHandler();
            var error = new InvalidOperationException("outer", new ArgumentException("middle", new FormatException("inner")));
            // ProvideFault fills this by ref, and it starts as null, so any fault read afterwards
            // was built by the handler.
            Message fault = null;

            handler.ProvideFault(error, MessageVersion.Soap12WSAddressing10, ref fault);

            // int.MaxValue is the buffer size, so CreateFault can read the whole fault body
            // however deep the detail chain goes.
            var messageFault = MessageFault.CreateFault(fault, int.MaxValue);
            Assert.AreEqual("InvalidOperationException", messageFault.Code.Name);
            Assert.AreEqual("outer", messageFault.Reason.GetMatchingTranslation().Text);
            var detail = messageFault.GetDetail<ExceptionDetail>();
            Assert.AreEqual("middle", detail.InnerException.Message);
            Assert.AreEqual("inner", detail.InnerException.InnerException.Message);
            // The chain stops after the third exception, so the detail holds exactly the three
            // levels that were thrown.
            Assert.IsNull(detail.InnerException.InnerException.InnerException);
            // HandleError must return true for this error.
            Assert.IsTrue(handler.HandleError(error));
        }
    }
}
