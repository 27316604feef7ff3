/*
 * Reads and updates the single site-settings row, the Site entity with ID 0. Get returns it, or
 * null when absent; Edit loads that row in its own context, copies the caller's editable fields
 * onto it and saves.
 */
using System.Linq;

namespace alleZa.Business.Manager
{
	public static class Site
	{
		public static alleZa.Business.Model.Site Get()
		{
			alleZa.Business.Model.Entities entities = new alleZa.Business.Model.Entities(TelroMex.Business.Data.ConnectionString.GetEntityConnectionString());
			var query = from c in entities.Site where c.ID == 0 select c;
			return query.FirstOrDefault();
		}

		public static void Edit(alleZa.Business.Model.Site _Site)
		{
			using (alleZa.Business.Model.Entities entities = new alleZa.Business.Model.Entities(TelroMex.Business.Data.ConnectionString.GetEntityConnectionString()))
			{
				var query = from c in entities.Site where c.ID == 0 select c;
				// First throws InvalidOperationException when no row with ID 0 exists, unlike Get,
				// which returns null.
				var _SiteEdited = query.First();

				// _Site.ID is never copied, so the ID 0 row is updated whatever ID the argument
				// holds.
				_SiteEdited.Author = _Site.Author;
				_SiteEdited.Copyrights = _Site.Copyrights;
				_SiteEdited.Description = _Site.Description;
				_SiteEdited.EmailSmtpFrom = _Site.EmailSmtpFrom;
				_SiteEdited.EmailSmtpHost = _Site.EmailSmtpHost;
				_SiteEdited.EmailSmtpPassword = _Site.EmailSmtpPassword;
				_SiteEdited.EmailSmtpUsername = _Site.EmailSmtpUsername;
				_SiteEdited.GenerateMeta = _Site.GenerateMeta;
				_SiteEdited.Keywords = _Site.Keywords;
				_SiteEdited.ReVisit = _Site.ReVisit;
				_SiteEdited.RobotToDo = _Site.RobotToDo;
				_SiteEdited.Title = _Site.Title;
				_SiteEdited.WelcomePagePath = _Site.WelcomePagePath;

				entities.SaveChanges();
			}
		}
	}
}
