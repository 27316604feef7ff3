/*
 * Records one site visit per call and reads visits back. Create reads the current HTTP request and
 * session, turns the user-agent string into a browser label with FindBrowser and an OS label with
 * FindOS, and saves one new Statistics row. GetAll and GetByID read rows back. Create relies on
 * HttpContext.Current, so it only works while a request with session state is being handled.
 * FindBrowser and FindOS are called only from Create, and both read the user-agent string that
 * Create fetches once. Each public method opens its own Entities context on the configured
 * connection string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelroMex.Business.Model;
using System.Collections;
using System.Web;

namespace TelroMex.Business.Manager
{
    /// <summary>
    /// Visit log. Browser and OS are derived from the user-agent string.
    /// </summary>
    public static class Statistics
    {
        #region Action methods

        //Insert 
        public static void Create()
        {
            Model.Statistics objStatistics = new Model.Statistics();
            // DateTime.Now is the server's local clock, not UTC.
            objStatistics.DateTime = DateTime.Now;
            // Requires the "_VisitorGuid" session entry to be set before the call. If it is
            // missing, the indexer returns null and ToString throws.
            objStatistics.Guid = HttpContext.Current.Session["_VisitorGuid"].ToString();

            // A request without a User-Agent header is logged with an empty agent.
            var HTTP_USER_AGENT = HttpContext.Current.Request.ServerVariables["HTTP_USER_AGENT"] ?? "";

            // When no known token matches, FindBrowser falls back on the request's browser
            // capabilities, so the label can still depend on more than this string.
            objStatistics.Browser = FindBrowser(HTTP_USER_AGENT);
            // UserHostAddress is the address of the direct peer that connected to the server.
            objStatistics.IP = HttpContext.Current.Request.UserHostAddress.ToString();

            // Request.Url gives the full requested URL, including its query string.
            objStatistics.Page = HttpContext.Current.Request.Url.ToString();

            // The platform from browser capabilities picks the OS family branch, and the user
            // agent then refines the version inside that branch.
            objStatistics.OS = FindOS(HttpContext.Current.Request.Browser.Platform.ToString(), HTTP_USER_AGENT);

            // With no referrer the fixed text "Direct Visit" is stored, so direct hits can still
            // be counted.
            if (HttpContext.Current.Request.UrlReferrer != null)
            {
                objStatistics.Ref = HttpContext.Current.Request.UrlReferrer.ToString();
            }
            else
            {
                objStatistics.Ref = "Direct Visit";
            }

            // The row is written only by SaveChanges, and the context is not shared with the
            // reading methods.
            Entities lEntities = new Entities(Data.WebConfig.GetConnectionString());
            lEntities.AddToStatistics(objStatistics);
            lEntities.SaveChanges();
        }

        //Get all stats
        public static IList<Model.Statistics> GetAll()
        {
            Entities objEntities = new Entities(Data.WebConfig.GetConnectionString());

            // Returns every row, unfiltered and unordered, all loaded into memory in one list.
            var lResult = from c in objEntities.Statistics select c;
            return lResult.ToList<Model.Statistics>();
        }

        //get stats by id
        public static Model.Statistics GetByID(int _ID)
        {
            Entities objEntities = new Entities(Data.WebConfig.GetConnectionString());
            var lQuery = from c in objEntities.Statistics where c.ID == _ID select c;

            // ID is the entity key, so at most one row matches and Single cannot meet duplicates.
            // No match returns null.
            if (lQuery.Count() > 0)
            {
                return lQuery.Single();
            }
            else
            {
                return null;
            }
        }

        //Get Browser
        private static string FindBrowser(string Http_User_Agent)
        {
            string browser;
            // Checks run in order and the first match wins, so an agent containing both "Chrome"
            // and "Googlebot" is labelled "Chrome". Matching is case-sensitive.
            if (Http_User_Agent.Contains("Chrome"))
            {
                browser = "Chrome";
            }
            else if (Http_User_Agent.Contains("Avant Browser"))
            {
                browser = "Avant Browser";
            }
            else if (Http_User_Agent.Contains("Googlebot"))
            {
                browser = "Googlebot";
            }
            else if (Http_User_Agent.Contains("Yahoo! Slurp"))
            {
                browser = "Yahoo! Slurp";
            }
            else if (Http_User_Agent.Contains("Mediapartners-Google"))
            {
                browser = "Mediapartners-Google";
            }
            else if (Http_User_Agent.Contains("msnbot"))
            {
                browser = "msnbot";
            }
            else if (Http_User_Agent.Contains("SurveyBot"))
            {
                // The stored label differs from the matched token "SurveyBot".
                browser = "SurveyBot/2.3 (Whois Source)";
            }
            else if (Http_User_Agent.Contains("Baiduspider"))
            {
                browser = "Baiduspider";
            }
            else if (Http_User_Agent.Contains("FeedFetcher-Google"))
            {
                browser = "FeedFetcher-Google";
            }
            else if (Http_User_Agent.Contains("ia_archiver"))
            {
                browser = "ia_archiver";
            }
            else
            {
                // Fallback label is the capability name and version joined by a space. It reads
                // HttpContext directly rather than the string passed in.
                browser = HttpContext.Current.Request.Browser.Browser.ToString();
                browser = browser + " " + HttpContext.Current.Request.Browser.Version.ToString();
            }
            return browser;
        }

        //Get OS
        private static string FindOS(string PlatformInfo, string Http_User_Agent)
        {
            // Starts empty. A platform containing "Win" whose agent has none of the listed tokens
            // returns "".
            string plat = "";
            // Case-sensitive substring test on the capability platform, not on the user agent.
            if (PlatformInfo.Contains("Win"))
            {
                // These checks are independent ifs, not else-ifs, so when several tokens match,
                // the later check overwrites the earlier result; only "Windows NT 5.0" is an
                // else-if, as "Windows NT 5.01" contains it.
                if (Http_User_Agent.Contains("Windows NT 6.1"))
                {
                    plat = "Windows 7";
                }
                if (Http_User_Agent.Contains("Windows NT 6.0"))
                {
                    // For NT 6.0 the Media Center token tells Vista apart from Server 2008.
                    // Without it, "Windows 2008 Server" is reported.
                    if ((Http_User_Agent.Contains("Media Center PC 5.0")))
                    {
                        plat = "Windows Vista";
                    }
                    else
                    {
                        plat = "Windows 2008 Server";
                    }

                }
                if (Http_User_Agent.Contains("Windows NT 5.2"))
                {
                    plat = "Windows 2003 Server/ XP 64-BIT";
                }
                if (Http_User_Agent.Contains("Windows NT 5.1"))
                {
                    plat = "Windows XP";
                }
                if (Http_User_Agent.Contains("Windows NT 5.01"))
                {
                    plat = "Windows 2000 SP1";
                }
                else if (Http_User_Agent.Contains("Windows NT 5.0"))
                {
                    plat = "Windows 2000";
                }
                if (Http_User_Agent.Contains("Windows NT 4.0"))
                {
                    plat = "Windows NT 4.0";
                }
                // Example: an agent containing both "Windows NT 5.1" and "Windows 98" ends as
                // "Windows 98", because this check runs later and overwrites "Windows XP".
                if (Http_User_Agent.Contains("Windows 98"))
                {
                    plat = "Windows 98";
                }
                if (Http_User_Agent.Contains("Windows 95"))
                {
                    plat = "Windows 95";
                }
                if (Http_User_Agent.Contains("Windows CE"))
                {
                    plat = "Windows CE";
                }
            }
            else if (PlatformInfo.Contains("Mac OS X"))
            {
                // Only the iPhone token is singled out. Every other agent in this branch is
                // reported as plain "Mac OS X".
                if (Http_User_Agent.Contains("iPhone"))
                {
                    plat = "iPhone-Mac OS X";
                }
                else
                {
                    plat = "Mac OS X";
                }

            }
            else if (PlatformInfo.Contains("UNIX"))
            {
                // From here on the checks are else-ifs, so the first match wins. Unmatched Linux
                // agents fall back to "Linux" and other agents in this branch to "UNIX".
                if (Http_User_Agent.Contains("FreeBSD"))
                {
                    plat = "FreeBSD";
                }
                else if (Http_User_Agent.Contains("Linux"))
                {
                    if (Http_User_Agent.Contains("Ubuntu"))
                    {
                        plat = "Ubuntu";
                    }
                    else if (Http_User_Agent.Contains("Fedora"))
                    {
                        plat = "Fedora";
                    }
                    else if (Http_User_Agent.Contains("CentOS"))
                    {
                        plat = "CentOS";
                    }
                    else if (Http_User_Agent.Contains("Red Hat"))
                    {
                        plat = "Red Hat";
                    }
                    else
                    {
                        plat = "Linux";
                    }
                }
                else
                {
                    plat = "UNIX";
                }
            }
            else if (PlatformInfo.Contains("Unknown"))
            {
                plat = "Unknown";
            }
            else
            {
                plat = "Unknown";
            }
            // Never null. It is either a label or "" from the Windows branch.
            return plat;
        }
        #endregion
    }
}
