// Stand-in for the dispatcher host's agent base class, which can't be had here.
using System.Collections.Generic;
using Fenlalio.CommonLibrary.Entities.Communications;

namespace Fenlalio.Communication.Library.DispatcherAgent
{
    public abstract class DispatcherAgentBase
    {
        public abstract IEnumerable<DeliveryReport> SendItem(OutboxItem item, IEnumerable<CommunicationAddress> targetRecipients, bool isAsyncCall);

        protected void AddErrorsToDeliveryReportList(List<DeliveryReport> reports, CommunicationAddress targetRecipient, string errorMessage)
        {
            reports.Add(new DeliveryReport { Recipient = targetRecipient, ErrorMessage = errorMessage });
        }

        protected void AddSuccessToDeliveryReportList(List<DeliveryReport> reports, CommunicationAddress targetRecipient)
        {
            reports.Add(new DeliveryReport { Recipient = targetRecipient, IsSucceeded = true });
        }
    }
}
