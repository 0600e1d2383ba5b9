// Stand-in for the host's common settings, read from the appSettings of the host's config file.
using System.Configuration;

namespace Fenlalio.CommonLibrary.Common
{
    public static class CommonSettings
    {
        public static string ApplicationName => ConfigurationManager.AppSettings["ApplicationName"];
        public static string SystemCompanyCode => ConfigurationManager.AppSettings["SystemCompanyCode"];
        public static string SystemUserCode => ConfigurationManager.AppSettings["SystemUserCode"];
    }
}
