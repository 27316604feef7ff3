// Stand-in for what the Mono host lacks: the netstandard SQLiteFactory is no IServiceProvider, so
// EF4 finds no provider services. This factory wraps it and hands out SQLiteProviderServices.
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace EntityHost
{
    /// <summary>
    /// Wraps SQLiteFactory; registered in DbProviderFactories under the invariant name
    /// System.Data.SQLite.
    /// </summary>
    public sealed class SQLiteProviderFactory : DbProviderFactory, IServiceProvider
    {
        // DbProviderFactories reads this static field.
        public static readonly SQLiteProviderFactory Instance = new SQLiteProviderFactory();

        public override DbConnection CreateConnection()
        {
            DbConnection connection = SQLiteFactory.Instance.CreateConnection();
            connection.StateChange += OnStateChange;
            return connection;
        }

        /// <summary>
        /// SQLite returns INTEGER columns as Int64; the model's keys are Int32. Open resets the
        /// flags from the connection string, so they are set once the connection is open.
        /// </summary>
        private static void OnStateChange(object sender, StateChangeEventArgs e)
        {
            if (e.CurrentState != ConnectionState.Open)
                return;
            SQLiteConnection connection = (SQLiteConnection)sender;
            connection.Flags |= SQLiteConnectionFlags.UseConnectionTypes;
            connection.AddTypeMapping("INTEGER", DbType.Int32, false);
        }

        public override DbCommand CreateCommand() { return SQLiteFactory.Instance.CreateCommand(); }
        public override DbCommandBuilder CreateCommandBuilder() { return SQLiteFactory.Instance.CreateCommandBuilder(); }
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return SQLiteFactory.Instance.CreateConnectionStringBuilder(); }
        public override DbDataAdapter CreateDataAdapter() { return SQLiteFactory.Instance.CreateDataAdapter(); }
        public override DbParameter CreateParameter() { return SQLiteFactory.Instance.CreateParameter(); }

        /// <summary>
        /// SQLiteProviderServices is internal; the Linq assembly's own factory hands out its
        /// Instance.
        /// </summary>
        public object GetService(Type serviceType)
        {
            return ((IServiceProvider)LinqFactory).GetService(serviceType);
        }

        private static readonly System.Data.SQLite.Linq.SQLiteProviderFactory LinqFactory = new System.Data.SQLite.Linq.SQLiteProviderFactory();
    }
}
