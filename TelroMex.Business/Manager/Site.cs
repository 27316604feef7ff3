/*
 * Reads and updates the site's settings, which are kept as the single Site row with ID 0.
 */
using System;
using System.Linq;
using TelroMex.Business.Model;

namespace TelroMex.Business.Manager
{
    public static class Site
    {
        #region Action Methods

        public static TelroMex.Business.Model.Site Get()
        {
            Entities objEntities = new Entities(Data.WebConfig.GetConnectionString());

            var lQuery = from c in objEntities.Site where c.ID == 0 select c;

            // Returns null when there is no row with ID 0, while Edit throws in that case.
            return lQuery.FirstOrDefault<TelroMex.Business.Model.Site>();
        }

        public static void Edit(TelroMex.Business.Model.Site _Site)
        {
            // The context sits in a using block, so it is disposed when the update ends.
            using (Entities objEntities = new Entities(Data.WebConfig.GetConnectionString()))
            {
                var lQuery = from c in objEntities.Site where c.ID == 0 select c;
                // Copies values field by field onto the stored row; any field not listed below,
                // such as the ID, keeps its stored value.
                TelroMex.Business.Model.Site lSite = lQuery.First();

                lSite.Author = _Site.Author;
                lSite.Copyrights = _Site.Copyrights;
                lSite.Description = _Site.Description;
                lSite.EmailSmtpFrom = _Site.EmailSmtpFrom;
                lSite.EmailSmtpHost = _Site.EmailSmtpHost;
                lSite.EmailSmtpPassword = _Site.EmailSmtpPassword;
                lSite.EmailSmtpUsername = _Site.EmailSmtpUsername;
                lSite.GenerateMeta = _Site.GenerateMeta;
                lSite.Keywords = _Site.Keywords;
                lSite.ReVisit = _Site.ReVisit;
                lSite.RobotToDo = _Site.RobotToDo;
                lSite.Title = _Site.Title;
                lSite.WelcomePagePath = _Site.WelcomePagePath;

                objEntities.SaveChanges();
            }
        }

        #endregion
    }
}
