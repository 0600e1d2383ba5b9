/*
 * Sends an outbox item to a SOAP auction web service as one of three calls: log in, log out or
 * check whether logged on. The call is picked by a numeric operation field on the first recipient
 * address. SendItem checks the recipient and the operation, then passes a shared report list to
 * Login, LogOut or IsLoggedOn. Each of these reads the item's XML content under an SMdataFields
 * root, calls the service, stamps the item's internal and external ids, persists it and adds a
 * report. LogOut and IsLoggedOn also record the outcome through a common service as an external
 * integration identifier. Exceptions inside these three methods are caught and become error
 * reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Fenlalio.Communication.Library.DispatcherAgent;
using Fenlalio.CommonLibrary.Entities.Communications;
using NextWay.Services.Community.Contracts.Common;
using Fenlalio.CommonLibrary.SOA;
using Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService;

namespace Fenlalio.Communication.Library.ScanMarketDispatcherAgent
{
    using System.IO;
    using System.Windows.Forms;

    public class ScanMarketDispatcherAgent : DispatcherAgentBase
    {
        /// <summary>
        /// Cache for ExecutableDir; a null or empty value means it has not been computed yet.
        /// </summary>
        private string _executableDir;
       
        /// <summary>
        /// Only the first recipient in targetRecipients is handled, and reports are added for that
        /// one address.
        /// </summary>
        public override IEnumerable<DeliveryReport> SendItem(OutboxItem item, IEnumerable<CommunicationAddress> targetRecipients, bool isAsyncCall)
        {
            // The event type is set before any check, so items rejected below still carry it.
            item.EventType = PETEventTypeEnum.ScanMarket;
            List<DeliveryReport> reports = new List<DeliveryReport>();

            CommunicationAddress targetRecipient = targetRecipients.FirstOrDefault();
            if (targetRecipient == null)
            {
                string errorMessage = "No recipient specified.";
                // There is no recipient here, so the error report is built with a null address.
                AddErrorsToDeliveryReportList(reports, targetRecipient, errorMessage);
                return reports;
            }

            // Fields are matched by name, and if the field appears more than once the first match
            // wins.
            CommunicationAddressField operation = targetRecipient.Fields.FirstOrDefault(field => field.Name == AddressFieldNameEnum.ScanMarketOperation);
            if (operation == null)
            {
                string errorMessage = "ScanMarket operation was not specified.";
                AddErrorsToDeliveryReportList(reports, targetRecipient, errorMessage);
                return reports;
            }

            // A missing or non-numeric value is reported as not valid.
            int ScanMarketOperation;
            if (!int.TryParse(operation.Value, out ScanMarketOperation))
            {
                string errorMessage = "ScanMarket operation '" + operation.Value + "' is not valid.";
                AddErrorsToDeliveryReportList(reports, targetRecipient, errorMessage);
                return reports;
            }
            // Casting any int to the enum succeeds, so a value such as "7", which parses but
            // matches no case, falls through to the default error.
            switch ((ScanMarketOperationEnum)ScanMarketOperation)
            {
                case ScanMarketOperationEnum.Login:
                    // The item itself is passed along so the operation can stamp its ids and
                    // persist it.
                    Login(reports, targetRecipient, item.ContentData, item);
                    break;
                case ScanMarketOperationEnum.LogOut:
                    LogOut(reports, targetRecipient, item.ContentData, item);
                    break;
                case ScanMarketOperationEnum.IsLoggedOn:
                    IsLoggedOn(reports, targetRecipient, item.ContentData, item);
                    break;
                default:
                    string errorMessage = "ScanMarket operation '" + ScanMarketOperation + "' is not valid.";
                    AddErrorsToDeliveryReportList(reports, targetRecipient, errorMessage);
                    break;
            }
            return reports;
        }

        public string ExecutableDir
        {
            get
            {
                if (string.IsNullOrEmpty(_executableDir))
                {
                    FileInfo fi = new FileInfo(Application.ExecutablePath);
                    // The directory two levels above the executable's folder is taken; for
                    // example, an executable in App\bin\Debug yields App.
                    _executableDir = fi.Directory.Parent.Parent.FullName;
                }
                return _executableDir;
            }
        }

        private void Login(List<DeliveryReport> reports, CommunicationAddress targetRecipient, string xmlData, OutboxItem item)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                // Malformed content or a missing SMdataFields child adds an error report.
                doc.LoadXml(xmlData);
                string strSessionId = doc["SMdataFields"]["strSessionId"].InnerXml;
                string userName = doc["SMdataFields"]["userName"].InnerXml;
                string userPassword = doc["SMdataFields"]["userPassword"].InnerXml;
                string ttype = doc["SMdataFields"]["ttype"].InnerXml;
                // The parameterless constructor takes the endpoint from configuration, and the
                // using block disposes the client once the call and persisting finish.
                using (ScanMarketService.AuctionWebServiceSoapClient serviceClient = new AuctionWebServiceSoapClient())
                {
                    // The returned identifier is stored as the item's external id even when it is
                    // null or empty; an empty one means the service refused the login, reported as an error.
                    string scanmarketSessionId = serviceClient.Login(strSessionId, userName, userPassword, ttype);
                    bool isSucceded = !string.IsNullOrEmpty(scanmarketSessionId);
                    // The operation name is appended to the caller's session id; for example,
                    // "abc" is stored as "abc LOGIN".
                    item.InternalId = strSessionId + " LOGIN";
                    item.ExternalId = scanmarketSessionId;
                    // Persisting happens before the report is added, so if Persist throws, the
                    // catch adds an error report instead of a success one.
                    item.Persist();
                    if (isSucceded)
                    {
                        AddSuccessToDeliveryReportList(reports, targetRecipient);
                    }
                    else
                    {
                        AddErrorsToDeliveryReportList(reports, targetRecipient, "ScanMarket login failed.");
                    }
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() puts the exception type, message, stack trace and inner exceptions
                // into the report text.
                AddErrorsToDeliveryReportList(reports, targetRecipient, ex.ToString());
            }
        }

        private void LogOut(List<DeliveryReport> reports, CommunicationAddress targetRecipient, string xmlData, OutboxItem item)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xmlData);
                // A malformed document or a missing child element throws here as well and ends in
                // the catch below.
                string strSessionId = doc["SMdataFields"]["strSessionId"].InnerXml;
                string scanmarketSessionId = doc["SMdataFields"]["scanmarketSessionId"].InnerXml;
                using (ScanMarketService.AuctionWebServiceSoapClient serviceClient = new AuctionWebServiceSoapClient())
                {
                    // The header carries the service's session id, not the caller's; the property
                    // name is spelled as the proxy declares it.
                    SessionAuthenticationHeader sessionHeader = new SessionAuthenticationHeader();
                    sessionHeader.SessiondId = scanmarketSessionId;
                    // The proxy marks this operation one-way, so the call returns without a reply
                    // and nothing confirms the session actually ended.
                    serviceClient.LogOut(sessionHeader);

                    using (NextWay.Services.Community.Contracts.Common.CommonServiceClient serviceClientCommon = new NextWay.Services.Community.Contracts.Common.CommonServiceClient())
                    {
                        // Settings give the application, company and user, while SessionId is the
                        // caller's own session id taken from the content.
                        CUDExternalIntegrationIdentifierRequestMessage message = new CUDExternalIntegrationIdentifierRequestMessage(
                            new RequestMessageInfo()
                            {
                                ApplicationName = CommonLibrary.Common.CommonSettings.ApplicationName,
                                CompanyCode = CommonLibrary.Common.CommonSettings.SystemCompanyCode,
                                UserCode = CommonLibrary.Common.CommonSettings.SystemUserCode,
                                SessionId = strSessionId
                            }
                            );
                        // One entity links the caller's session id to the service session id,
                        // tagged with integration type SCANMARKET and operation LOGOUT.
                        message.EntitiesToCreate = new CustomListDataContract<ExternalIntegrationIdentifierCreateDataContract>
                        {
                            new ExternalIntegrationIdentifierCreateDataContract
                            {
                                InternalUniqueIdentifier = strSessionId,
                                ExternalUniqueIdentifier = scanmarketSessionId,
                                InternalIdentifierType = "strSessionId",
                                IntegrationType = "SCANMARKET",
                                OperationType = "LOGOUT"
                            }
                        };
                        // The response is not inspected; only an exception stops the success
                        // report below.
                        serviceClientCommon.CUDExternalIntegrationIdentifier(message);
                    }

                    // For example, session "abc" becomes internal id "abc LOGOUT".
                    item.InternalId = strSessionId + " LOGOUT";
                    item.ExternalId = scanmarketSessionId;
                    item.Persist();
                    AddSuccessToDeliveryReportList(reports, targetRecipient);
                }
            }
            catch (Exception ex)
            {
                AddErrorsToDeliveryReportList(reports, targetRecipient, ex.ToString());
            }
        }

        private void IsLoggedOn(List<DeliveryReport> reports, CommunicationAddress targetRecipient, string xmlData, OutboxItem item)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xmlData);
                string strSessionId = doc["SMdataFields"]["strSessionId"].InnerXml;
                string scanmarketSessionId = doc["SMdataFields"]["scanmarketSessionId"].InnerXml;
                using (ScanMarketService.AuctionWebServiceSoapClient serviceClient = new AuctionWebServiceSoapClient())
                {
                    SessionAuthenticationHeader sessionHeader = new SessionAuthenticationHeader();
                    sessionHeader.SessiondId = scanmarketSessionId;
                    // The result is only recorded in the stored Details; a false answer still
                    // leads to a success report.
                    bool isLogged = serviceClient.IsLoggedOn(sessionHeader);

                    using (NextWay.Services.Community.Contracts.Common.CommonServiceClient serviceClientCommon = new NextWay.Services.Community.Contracts.Common.CommonServiceClient())
                    {
                        CUDExternalIntegrationIdentifierRequestMessage message = new CUDExternalIntegrationIdentifierRequestMessage(
                            new RequestMessageInfo()
                            {
                                ApplicationName = CommonLibrary.Common.CommonSettings.ApplicationName,
                                CompanyCode = CommonLibrary.Common.CommonSettings.SystemCompanyCode,
                                UserCode = CommonLibrary.Common.CommonSettings.SystemUserCode,
                                SessionId = strSessionId
                            }
                            );
                        message.EntitiesToCreate = new CustomListDataContract<ExternalIntegrationIdentifierCreateDataContract>
                        {
                            new ExternalIntegrationIdentifierCreateDataContract
                            {
                                InternalUniqueIdentifier = strSessionId,
                                ExternalUniqueIdentifier = scanmarketSessionId,
                                InternalIdentifierType = "strSessionId",
                                Details = isLogged.ToString(),
                                IntegrationType = "SCANMARKET",
                                OperationType = "ISLOGGEDON"
                            }
                        };
                        serviceClientCommon.CUDExternalIntegrationIdentifier(message);
                    }

                    item.InternalId = strSessionId + " ISLOGGEDON";
                    item.ExternalId = scanmarketSessionId;
                    item.Persist();
                    // Success here means the check and the recording both completed, not that the
                    // session is logged on.
                    AddSuccessToDeliveryReportList(reports, targetRecipient);
                }
            }
            catch (Exception ex)
            {
                // A service fault, a failure to record the identifier or a persist failure all end
                // here as one error report.
                AddErrorsToDeliveryReportList(reports, targetRecipient, ex.ToString());
            }
        }

    }
}
