// Stand-in for the host's communication entities, which can't be had here.
using System;
using System.Collections.Generic;

namespace Fenlalio.CommonLibrary.Entities.Communications
{
    public enum AddressFieldNameEnum { ScanMarketOperation }

    public enum PETEventTypeEnum { ScanMarket }

    public class CommunicationAddressField
    {
        public AddressFieldNameEnum Name { get; set; }
        public string Value { get; set; }
    }

    public class CommunicationAddress
    {
        public List<CommunicationAddressField> Fields { get; set; } = new List<CommunicationAddressField>();
    }

    public class DeliveryReport
    {
        public CommunicationAddress Recipient { get; set; }
        public bool IsSucceeded { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class OutboxItem
    {
        public PETEventTypeEnum EventType { get; set; }
        public string ContentData { get; set; }
        public string InternalId { get; set; }
        public string ExternalId { get; set; }

        // Stands in for the host's outbox store.
        public void Persist()
        {
            Console.WriteLine("Persist: EventType=" + EventType + " InternalId=" + InternalId + " ExternalId=" + ExternalId);
        }
    }
}
