// Stand-in for the client of the platform's common service, which can't be had here.
using System;
using Fenlalio.CommonLibrary.SOA;

namespace NextWay.Services.Community.Contracts.Common
{
    public class ExternalIntegrationIdentifierCreateDataContract
    {
        public string InternalUniqueIdentifier { get; set; }
        public string ExternalUniqueIdentifier { get; set; }
        public string InternalIdentifierType { get; set; }
        public string Details { get; set; }
        public string IntegrationType { get; set; }
        public string OperationType { get; set; }
    }

    public class CUDExternalIntegrationIdentifierRequestMessage
    {
        public CUDExternalIntegrationIdentifierRequestMessage(RequestMessageInfo requestMessageInfo)
        {
            RequestMessageInfo = requestMessageInfo;
        }

        public RequestMessageInfo RequestMessageInfo { get; }
        public CustomListDataContract<ExternalIntegrationIdentifierCreateDataContract> EntitiesToCreate { get; set; }
    }

    public class CommonServiceClient : IDisposable
    {
        public void CUDExternalIntegrationIdentifier(CUDExternalIntegrationIdentifierRequestMessage message)
        {
            foreach (ExternalIntegrationIdentifierCreateDataContract entity in message.EntitiesToCreate)
            {
                Console.WriteLine("ExternalIntegrationIdentifier: SessionId=" + message.RequestMessageInfo.SessionId
                    + " InternalUniqueIdentifier=" + entity.InternalUniqueIdentifier
                    + " ExternalUniqueIdentifier=" + entity.ExternalUniqueIdentifier
                    + " InternalIdentifierType=" + entity.InternalIdentifierType
                    + " Details=" + entity.Details
                    + " IntegrationType=" + entity.IntegrationType
                    + " OperationType=" + entity.OperationType);
            }
        }

        public void Dispose()
        {
        }
    }
}
