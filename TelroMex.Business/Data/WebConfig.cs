/*
 * Reads the TelroMex_EntityDb connection string and the SessionTimeOut app setting from the
 * application configuration. A missing entry throws NullReferenceException, and a non-numeric
 * timeout throws FormatException.
 */
namespace TelroMex.Business.Data
{
    using System;
    using System.Configuration;

    public static class WebConfig
    {
        public static string GetConnectionString()
        {
            return ConfigurationManager.ConnectionStrings["TelroMex_EntityDb"].ConnectionString;
        }

        public static int GetSessionTimeOut()
        {
            return Convert.ToInt32(ConfigurationManager.AppSettings["SessionTimeOut"].ToString());
        }
    }
}
