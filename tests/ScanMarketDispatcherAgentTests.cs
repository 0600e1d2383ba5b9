using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Fenlalio.CommonLibrary.Entities.Communications;
using Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService;
using Xunit;
using AuctionWebService = ScanMarketService.AuctionWebService;

namespace Fenlalio.Communication.Library.ScanMarketDispatcherAgent.Tests
{
    /// <summary>
    /// The tests reuse one fixed port and swap the process-wide Console.Out, so they rely on xUnit
    /// running the tests of one class one after another, as it does by default.
    /// </summary>
    public class ScanMarketDispatcherAgentTests
    {
        // The loopback URL of the client endpoint in App.config.
        private const string ServiceUrl = "http://localhost:8735/AuctionWebService.asmx";
        private const string Credentials = "<userName>buyer</userName><userPassword>secret</userPassword><ttype>1</ttype>";

        /// <summary>
        /// The operation goes in as text, and callers pass the enum's number: Login is "0", LogOut
        /// "1", IsLoggedOn "2".
        /// </summary>
        private static CommunicationAddress Recipient(string operation)
        {
            return new CommunicationAddress { Fields = { new CommunicationAddressField { Name = AddressFieldNameEnum.ScanMarketOperation, Value = operation } } };
        }

        /// <summary>
        /// ToList runs the whole returned sequence before the checks. Every send, even one with no
        /// recipients, must give exactly one report and leave EventType at ScanMarket.
        /// </summary>
        private static DeliveryReport SendSingle(OutboxItem item, params CommunicationAddress[] recipients)
        {
            List<DeliveryReport> reports = new ScanMarketDispatcherAgent().SendItem(item, recipients, false).ToList();
            Assert.Single(reports);
            Assert.Equal(PETEventTypeEnum.ScanMarket, item.EventType);
            return reports[0];
        }

        /// <summary>
        /// The fixed strSessionId of s1 comes back as the prefix of InternalId, as in "s1 LOGIN",
        /// and as SessionId=s1 in the logged record.
        /// </summary>
        private static string Content(string children)
        {
            return "<SMdataFields><strSessionId>s1</strSessionId>" + children + "</SMdataFields>";
        }

        // Sends one item and returns its single report, with what the stand-ins wrote meanwhile.
        private static DeliveryReport SendSingle(ScanMarketOperationEnum operation, string content, out OutboxItem item, out string output)
        {
            item = new OutboxItem { ContentData = content };
            TextWriter console = Console.Out;
            StringWriter writer = new StringWriter();
            // The finally block restores the original writer and fills output even when the inner
            // SendSingle's assertions throw.
            Console.SetOut(writer);
            try
            {
                return SendSingle(item, Recipient(((int)operation).ToString()));
            }
            finally
            {
                Console.SetOut(console);
                output = writer.ToString();
            }
        }

        private static string LoginThroughService()
        {
            using (AuctionWebServiceSoapClient client = new AuctionWebServiceSoapClient())
            {
                return client.Login("s1", "buyer", "secret", "1");
            }
        }

        /// <summary>
        /// Asks the service, not the agent, whether the session is still known.
        /// </summary>
        private static bool IsLoggedOnThroughService(string scanmarketSessionId)
        {
            using (AuctionWebServiceSoapClient client = new AuctionWebServiceSoapClient())
            {
                return client.IsLoggedOn(new SessionAuthenticationHeader { SessiondId = scanmarketSessionId });
            }
        }

        /// <summary>
        /// Asking the service about ExternalId proves that it holds the issued session.
        /// </summary>
        [Fact]
        public void LoginRecordsTheSessionTheServiceIssued()
        {
            using (AuctionWebService.Open(ServiceUrl))
            {
                DeliveryReport report = SendSingle(ScanMarketOperationEnum.Login, Content(Credentials), out OutboxItem item, out string output);
                Assert.True(report.IsSucceeded, report.ErrorMessage);
                Assert.Equal("s1 LOGIN", item.InternalId);
                Assert.True(IsLoggedOnThroughService(item.ExternalId));
            }
        }

        [Fact]
        public void RefusedLoginGivesOneErrorReport()
        {
            using (AuctionWebService.Open(ServiceUrl))
            {
                DeliveryReport report = SendSingle(ScanMarketOperationEnum.Login, Content("<userName>buyer</userName><userPassword></userPassword><ttype>1</ttype>"), out OutboxItem item, out string output);
                Assert.False(report.IsSucceeded);
                Assert.Equal("ScanMarket login failed.", report.ErrorMessage);
            }
        }

        /// <summary>
        /// The order matters: the session is created directly, and the agent's first IsLoggedOn
        /// logs True in Details. Its LogOut then ends the session, so the second IsLoggedOn logs
        /// False. The surrounding spaces pin the match to the Details field.
        /// </summary>
        [Fact]
        public void IsLoggedOnLogsTheSessionState()
        {
            using (AuctionWebService.Open(ServiceUrl))
            {
                string content = Content("<scanmarketSessionId>" + LoginThroughService() + "</scanmarketSessionId>");
                Assert.True(SendSingle(ScanMarketOperationEnum.IsLoggedOn, content, out OutboxItem item, out string output).IsSucceeded);
                Assert.Contains(" Details=True ", output);
                Assert.Equal("s1 ISLOGGEDON", item.InternalId);

                SendSingle(ScanMarketOperationEnum.LogOut, content, out item, out output);
                SendSingle(ScanMarketOperationEnum.IsLoggedOn, content, out item, out output);
                Assert.Contains(" Details=False ", output);
            }
        }

        /// <summary>
        /// LogOut must take ExternalId from the content's scanmarketSessionId and log one record
        /// with an empty Details.
        /// </summary>
        [Fact]
        public void LogOutEndsTheSessionAndLogsIt()
        {
            using (AuctionWebService.Open(ServiceUrl))
            {
                string scanmarketSessionId = LoginThroughService();
                DeliveryReport report = SendSingle(ScanMarketOperationEnum.LogOut, Content("<scanmarketSessionId>" + scanmarketSessionId + "</scanmarketSessionId>"), out OutboxItem item, out string output);
                Assert.True(report.IsSucceeded, report.ErrorMessage);
                Assert.Equal("s1 LOGOUT", item.InternalId);
                Assert.Equal(scanmarketSessionId, item.ExternalId);
                Assert.Contains("SessionId=s1 InternalUniqueIdentifier=s1 ExternalUniqueIdentifier=" + scanmarketSessionId + " InternalIdentifierType=strSessionId Details= IntegrationType=SCANMARKET OperationType=LOGOUT", output);
                Assert.False(IsLoggedOnThroughService(scanmarketSessionId));
            }
        }

        /// <summary>
        /// With no host open, the call fails. The message must begin with the exception's full type
        /// name, and InternalId stays unset.
        /// </summary>
        [Fact]
        public void ServiceDownGivesOneErrorReportWithTheException()
        {
            DeliveryReport report = SendSingle(ScanMarketOperationEnum.Login, Content(Credentials), out OutboxItem item, out string output);
            Assert.False(report.IsSucceeded);
            Assert.StartsWith(typeof(EndpointNotFoundException).FullName, report.ErrorMessage);
            Assert.Null(item.InternalId);
        }

        /// <summary>
        /// For a program path such as /x/bin/Debug/runner, the folder is /x/bin/Debug and two
        /// levels up, normalised by GetFullPath, is /x.
        /// </summary>
        [Fact]
        public void ExecutableDirIsTwoLevelsAboveTheRunningExecutable()
        {
            string executableFolder = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]);
            Assert.Equal(Path.GetFullPath(Path.Combine(executableFolder, "..", "..")), new ScanMarketDispatcherAgent().ExecutableDir);
        }

        /// <summary>
        /// None of these cases reaches the service. No recipients gives a report with a null
        /// Recipient. An address without the operation field comes back as the same instance. "9"
        /// names no enum member and is quoted as given.
        /// </summary>
        [Fact]
        public void InvalidRequestsGiveOneErrorReport()
        {
            DeliveryReport noRecipient = SendSingle(new OutboxItem());
            Assert.False(noRecipient.IsSucceeded);
            Assert.Null(noRecipient.Recipient);
            Assert.Equal("No recipient specified.", noRecipient.ErrorMessage);

            CommunicationAddress withoutOperation = new CommunicationAddress();
            DeliveryReport noOperation = SendSingle(new OutboxItem(), withoutOperation);
            Assert.Same(withoutOperation, noOperation.Recipient);
            Assert.Equal("ScanMarket operation was not specified.", noOperation.ErrorMessage);

            Assert.Equal("ScanMarket operation '9' is not valid.", SendSingle(new OutboxItem(), Recipient("9")).ErrorMessage);
        }
    }
}
