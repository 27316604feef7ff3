/*
 * Static helpers over the Entities context for user accounts and their login sessions. Validate
 * hashes the given password with GetSHA512 and compares it with the stored Password of the one
 * user with that username, so stored passwords must be in that same lowercase hex form. After a
 * successful login, callers record a UserSession with AddSession, and GetUser and UpdateSession
 * later look that session up by its SessionGuid. Each method opens its own Entities context from
 * the configured connection string, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using TelroMex.Business.Model;

namespace TelroMex.Business.Manager
{
    public static class User
    {
        /// <summary>
        /// Obiekt użytkownika zalogowanego w systemie
        /// </summary>
        /// <param name="_SessionGuid">Unikalny identyfikator sesji użytkownika</param>
        public static Business.Model.User GetUser(string _SessionGuid)
        {
            // Null is returned when no session has this guid; SingleOrDefault throws if more than
            // one does.
            Business.Model.User _result = null;
            Business.Model.Entities _db = new Business.Model.Entities(Business.Data.WebConfig.GetConnectionString());
            var _UserSession = _db.UserSession.Where(c => c.SessionGuid == _SessionGuid).SingleOrDefault();
            if (_UserSession != null)
                _result = _UserSession.User;
            return _result;
        }
        /// <summary>
        /// lista wszystkich użytkowników systemu
        /// </summary>
        public static List<Business.Model.User> GetAllUsers()
        {
            Business.Model.Entities _db = new Business.Model.Entities(Business.Data.WebConfig.GetConnectionString());
            var _query = from c in _db.User
                         select c;
            // ToList runs the query at once and returns every row, with no filter or ordering.
            return _query.ToList();
        }
        /// <summary>
        /// Metoda Hashujaca za pomocą algorytmu SHA512 oraz kodowania Unicode do szesnastkowego.
        /// </summary>
        /// <param name="_Text">Tekst do hashowania</param>
        /// <returns>Zaszyfrowany SHA512 tekst w kodowaniu szesnastkowym</returns>
        public static string GetSHA512(string _Text)
        {
            // UnicodeEncoding produces UTF-16 little-endian bytes, two per basic character, so
            // "ab" hashes 4 bytes; the same text in another encoding gives a different hash.
            UnicodeEncoding _UE = new UnicodeEncoding();
            byte[] _Message = _UE.GetBytes(_Text);

            SHA512Managed _HashString = new SHA512Managed();
            string _result = "";
            byte[] _Hashed = _HashString.ComputeHash(_Message);
            foreach (byte _Hash in _Hashed)
            {
                // Each of the 64 hash bytes becomes two lowercase hex digits, for example 10
                // becomes "0a", so the result is always 128 characters.
                _result += string.Format("{0:x2}", _Hash);
            }
            return _result;
        }
        /// <summary>
        /// Tworzenie nowego użytkownika
        /// </summary>
        public static void Create(Business.Model.User _User)
        {
            Business.Model.Entities _db = new Business.Model.Entities(Business.Data.WebConfig.GetConnectionString());
            // The object is only queued as added until SaveChanges writes it; Password must
            // already hold the GetSHA512 output, or Validate will never match it.
            _db.AddToUser(_User);
            _db.SaveChanges();
        }
        /// <summary>
        /// Edytuj istniejącego użytkownika
        /// </summary>
        public static void Edit(Business.Model.User _User)
        {
            Business.Model.Entities _db = new Business.Model.Entities(Business.Data.WebConfig.GetConnectionString());
            var _query = from c in _db.User
                         where c.ID == _User.ID
                         select c;
            // Single throws when no user has this ID.
            var _EditUser = _query.Single();
            // Only Password is copied from the passed object, so other changed fields are not
            // saved; no hashing happens here, so the value must already be hashed.
            _EditUser.Password = _User.Password;
            _db.SaveChanges();
        }
        /// <summary>
        /// Usuń istniejącego użytkownika
        /// </summary>
        public static void Delete(int _ID)
        {
            Business.Model.Entities _db = new Business.Model.Entities(Business.Data.WebConfig.GetConnectionString());
            var _query = from c in _db.User
                         where c.ID == _ID
                         select c;
            // Single throws when the ID does not exist, and then nothing is deleted.
            var _DeleteUser = _query.Single();
            _db.User.DeleteObject(_DeleteUser);
            _db.SaveChanges();
        }
        /// <summary>
        /// Sprawdzenie czy dany użytkownik istnieje
        /// </summary>
        /// <param name="_Username">Login użytkownika</param>
        /// <param name="_Password">Hasło użytkownika</param>
        public static Business.Model.User Validate(string _Username, string _Password)
        {
            string _PasswordHash = GetSHA512(_Password);
            Business.Model.Entities _db = new Business.Model.Entities(Business.Data.WebConfig.GetConnectionString());
            var _query = from c in _db.User
                         where c.Username == _Username
                         select c;
            // SingleOrDefault returns null for an unknown username and throws if the username
            // appears more than once.
            var _User = _query.SingleOrDefault();
            if (_User != null)
                if (_User.Password == _PasswordHash)
                    return _User;
            return null;
        }
        /// <summary>
        /// Dodanie sesji
        /// </summary>
        public static void AddSession(Business.Model.UserSession _Session)
        {
            Business.Model.Entities _db = new Business.Model.Entities(Business.Data.WebConfig.GetConnectionString());
            _db.AddToUserSession(_Session);
            _db.SaveChanges();
        }
        /// <summary>
        /// Uaktualnia ostatnia czas działania sesji
        /// </summary>
        /// <param name="_SessionGuid">Unikalny identyfikator</param>
        public static bool UpdateSession(string _SessionGuid)
        {
            bool _result = false;
            Business.Model.Entities _db = new Business.Model.Entities(Business.Data.WebConfig.GetConnectionString());
            var _query = from c in _db.UserSession
                         where c.SessionGuid == _SessionGuid
                         select c;
            var _UserSession = _query.SingleOrDefault();
            if (_UserSession != null)
            {
                // Stamps the local server time; when the guid is unknown, nothing is saved and the
                // method returns false.
                _UserSession.LastSessionActiveDate = DateTime.Now;
                _db.SaveChanges();
                _result = true;
            }
            return _result;
        }
    }
}
