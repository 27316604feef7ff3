using System.Linq;

namespace alleZa.Business.Manager
{
	public static class Site
	{
		public static alleZa.Business.Model.Site Get()
		{
			// The single settings record is the row with ID 0; returns null when it is absent.
			alleZa.Business.Model.Entities entities = new alleZa.Business.Model.Entities(TelroMex.Business.Data.ConnectionString.GetEntityConnectionString());
			var q = from c in entities.Site where c.ID == 0 select c;
			return q.FirstOrDefault();
		}

		public static void Edit(alleZa.Business.Model.Site _Site)
		{
			using (alleZa.Business.Model.Entities entities = new alleZa.Business.Model.Entities(TelroMex.Business.Data.ConnectionString.GetEntityConnectionString()))
			{
				// Only the settings row with ID 0 is edited; First throws when that row is
				// missing, unlike Get, which returns null.
				var q = from c in entities.Site where c.ID == 0 select c;
				var q2 = q.First();

				q2.Author = _Site.Author;
				q2.Copyrights = _Site.Copyrights;
				q2.Description = _Site.Description;
				q2.EmailSmtpFrom = _Site.EmailSmtpFrom;
				q2.EmailSmtpHost = _Site.EmailSmtpHost;
				q2.EmailSmtpPassword = _Site.EmailSmtpPassword;
				q2.EmailSmtpUsername = _Site.EmailSmtpUsername;
				q2.GenerateMeta = _Site.GenerateMeta;
				q2.Keywords = _Site.Keywords;
				q2.ReVisit = _Site.ReVisit;
				q2.RobotToDo = _Site.RobotToDo;
				q2.Title = _Site.Title;
				q2.WelcomePagePath = _Site.WelcomePagePath;

				// Values are copied one by one onto the tracked row, so only these thirteen fields
				// are written; ID is never changed.
				entities.SaveChanges();
			}
		}
	}
}
