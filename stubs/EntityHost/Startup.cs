// Stand-in for what the Mono host lacks: Mono's System.Data.Entity.dll ships without its schema
// resources, and the netstandard System.Data.SQLite factory offers no EF provider services. Both
// gaps are filled here before the first request, so the model code runs unchanged.
using System;
using System.IO;
using System.Reflection;

[assembly: System.Web.PreApplicationStartMethod(typeof(EntityHost.Startup), "Register")]

namespace EntityHost
{
    public static class Startup
    {
        private static bool _registered;
        private static Assembly _resources;

        /// <summary>
        /// Serves the missing System.Data.Resources.* schemas from EntityFramework.dll, which is
        /// copied beside this assembly. Safe to call more than once.
        /// </summary>
        public static void Register()
        {
            if (_registered)
                return;
            _registered = true;
            AppDomain.CurrentDomain.ResourceResolve += OnResourceResolve;
        }

        private static Assembly OnResourceResolve(object sender, ResolveEventArgs args)
        {
            if (!args.Name.StartsWith("System.Data.Resources.", StringComparison.Ordinal))
                return null;
            if (_resources == null)
            {
                // CodeBase is the bin folder even when the assembly runs from a shadow copy.
                string dir = Path.GetDirectoryName(new Uri(typeof(Startup).Assembly.CodeBase).LocalPath);
                _resources = Assembly.LoadFrom(Path.Combine(dir, "EntityFramework.dll"));
            }
            return _resources.GetManifestResourceInfo(args.Name) != null ? _resources : null;
        }
    }
}
