// Stand-in for the ScanMarket auction web service, which can't be had here: the three operations
// the plug-in calls, with real session bookkeeping.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using Fenlalio.Communication.Library.ScanMarketDispatcherAgent.ScanMarketService;

namespace ScanMarketService
{
    [ServiceContract(Namespace = "http://tempuri.org/")]
    public interface IAuctionWebService
    {
        [OperationContract(Action = "http://tempuri.org/Login", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        string Login(string strSessionId, string userName, string userPassword, string ttype);

        // Mono's WCF writes and reads message headers with the data contract serializer alone, so the
        // two operations with the session header leave out XmlSerializerFormat.
        [OperationContract(Action = "http://tempuri.org/IsLoggedOn", ReplyAction = "*")]
        IsLoggedOnResponse IsLoggedOn(IsLoggedOnRequest request);

        [OperationContract(Action = "http://tempuri.org/LogOut", IsOneWay = true)]
        void LogOut(LogOut request);
    }

    public class AuctionWebService : IAuctionWebService
    {
        private static readonly HashSet<string> Sessions = new HashSet<string>();

        public string Login(string strSessionId, string userName, string userPassword, string ttype)
        {
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(userPassword))
            {
                return string.Empty;
            }
            string sessionId = Guid.NewGuid().ToString();
            lock (Sessions)
            {
                Sessions.Add(sessionId);
            }
            return sessionId;
        }

        public IsLoggedOnResponse IsLoggedOn(IsLoggedOnRequest request)
        {
            lock (Sessions)
            {
                return new IsLoggedOnResponse(Sessions.Contains(request.SessionAuthenticationHeader.SessiondId));
            }
        }

        public void LogOut(LogOut request)
        {
            lock (Sessions)
            {
                Sessions.Remove(request.SessionAuthenticationHeader.SessiondId);
            }
        }

        public static ServiceHost Open(string url)
        {
            ServiceHost host = new ServiceHost(typeof(AuctionWebService), new Uri(url));
            host.AddServiceEndpoint(typeof(IAuctionWebService), new BasicHttpBinding(), string.Empty);
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : "http://localhost:8733/AuctionWebService.asmx";
            Open(url);
            Console.WriteLine("Listening on " + url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
