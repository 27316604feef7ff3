using System;
using System.Data.Common;
using System.IO;
using System.Web;
using System.Web.Security;

/// <summary>
/// Application events of the site: a new site gets its databases (and a first administrator) at
/// start, and every new visitor session is written to the visit log.
/// </summary>
public class Global : HttpApplication
{
    protected void Application_Start(object sender, EventArgs e)
    {
        string dataDirectory = Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data");
        CreateDatabase(Path.Combine(dataDirectory, "TelroMex.db"), Path.Combine(dataDirectory, "TelroMex.sql"));
        if (CreateDatabase(Path.Combine(dataDirectory, "aspnetdb.sqlite"), Path.Combine(dataDirectory, "aspnetdb.sql")))
        {
            Roles.CreateRole("Administrators");
            Membership.CreateUser("admin", "Admin123!", "admin@localhost");
            Roles.AddUserToRole("admin", "Administrators");
        }
    }

    protected void Session_Start(object sender, EventArgs e)
    {
        // Statistics.Create reads the visitor's key from the session.
        Session["_VisitorGuid"] = Guid.NewGuid().ToString();
        TelroMex.Business.Manager.Statistics.Create();
    }

    /// <summary>
    /// Creates the SQLite file from its script when the file is missing; true when it was created.
    /// </summary>
    public static bool CreateDatabase(string databaseFile, string scriptFile)
    {
        if (File.Exists(databaseFile))
            return false;

        using (DbConnection connection = DbProviderFactories.GetFactory("System.Data.SQLite").CreateConnection())
        {
            connection.ConnectionString = "Data Source=" + databaseFile;
            connection.Open();
            DbCommand command = connection.CreateCommand();
            command.CommandText = File.ReadAllText(scriptFile);
            command.ExecuteNonQuery();
        }
        return true;
    }
}
