// Stand-in for the host's service message types, which can't be had here.
using System.Collections.Generic;

namespace Fenlalio.CommonLibrary.SOA
{
    public class RequestMessageInfo
    {
        public string ApplicationName { get; set; }
        public string CompanyCode { get; set; }
        public string UserCode { get; set; }
        public string SessionId { get; set; }
    }

    public class CustomListDataContract<T> : List<T>
    {
    }
}
