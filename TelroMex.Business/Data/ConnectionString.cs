using System.Configuration;
using System.Web.Configuration;

namespace TelroMex.Business.Data
{
    public static class ConnectionString
    {
        public static string GetEntityConnectionString()
        {
            // Throws NullReferenceException if the "TelroMex_EntityDb" entry is missing from
            // configuration.
            return
                ConfigurationManager.ConnectionStrings["TelroMex_EntityDb"]
                    .ConnectionString;
        }
    }
}
