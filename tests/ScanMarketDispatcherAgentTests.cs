using System.Collections.Generic;
using System.Linq;
using Fenlalio.CommonLibrary.Entities.Communications;
using Xunit;

namespace Fenlalio.Communication.Library.ScanMarketDispatcherAgent.Tests
{
    public class ScanMarketDispatcherAgentTests
    {
        private static CommunicationAddress Recipient(string operation)
        {
            return new CommunicationAddress { Fields = { new CommunicationAddressField { Name = AddressFieldNameEnum.ScanMarketOperation, Value = operation } } };
        }

        private static DeliveryReport SendSingle(OutboxItem item, params CommunicationAddress[] recipients)
        {
            List<DeliveryReport> reports = new ScanMarketDispatcherAgent().SendItem(item, recipients, false).ToList();
            Assert.Single(reports);
            Assert.Equal(PETEventTypeEnum.ScanMarket, item.EventType);
            return reports[0];
        }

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
