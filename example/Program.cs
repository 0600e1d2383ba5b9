using System;
using Fenlalio.CommonLibrary.Entities.Communications;

namespace Fenlalio.Communication.Library.ScanMarketDispatcherAgent.Example
{
    /// <summary>
    /// Does the host's part: Example.exe &lt;operation&gt; &lt;content-xml&gt; sends one outbox item to
    /// the agent and prints its delivery reports.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            ScanMarketDispatcherAgent agent = new ScanMarketDispatcherAgent();
            OutboxItem item = new OutboxItem { ContentData = args[1] };
            CommunicationAddress recipient = new CommunicationAddress();
            recipient.Fields.Add(new CommunicationAddressField { Name = AddressFieldNameEnum.ScanMarketOperation, Value = args[0] });
            foreach (DeliveryReport report in agent.SendItem(item, new[] { recipient }, false))
            {
                Console.WriteLine(report.IsSucceeded ? "Report: success" : "Report: error: " + report.ErrorMessage);
            }
            Console.WriteLine("ExecutableDir: " + agent.ExecutableDir);
        }
    }
}
