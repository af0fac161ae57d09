/*
 * Manages user rows through one EmailXrayEntities context: registration with a salted hash and an
 * activation email, lookup, login, password reset and password change. A password is stored as
 * hash(password + hash(guid)) + ':' + hash(guid), where hash is HashSalt.MD5CalcString, and Login
 * splits that string to recompute the first half. Reset and ChangePwd work as a pair through
 * Verified: Reset sets it to 2 after the forgot email goes out, and ChangePwd accepts a new
 * password only while it is 2, then sets it back to 1.
 */
using ExAPI.Helpers.Encripters;
using ExAPI.Model;
using ExAPI.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ExAPI.Repository.Repositories
{
    public class UserRepository : IUserRepository
    {
        private EmailXrayEntities db;
        public UserRepository()
        {
            db = new EmailXrayEntities();
        }
        public List<UserDomain> List => db.Users.ToList().ConvertAll(ToDomainModel);

        /// <summary>
        /// Returns the new UserID, or -2 when Get already finds a user by id, email address or
        /// GUID. Returns -1 when an exception is thrown, or when the activation email call returns
        /// false after the row was saved, in which case the row is deleted again.
        /// </summary>
        public long Add(UserDomain user)
        {
            int ret = -1;
            try
            {
                var pdb = ToDataEntity(user);
                if (this.Get(user) == null)
                {

                    HashSalt hs = new HashSalt();
                    string salt = Guid.NewGuid().ToString();
                    // Login later takes the part after the colon as its salt and appends it to the
                    // typed password, so both sides hash the same input.
                    pdb.Password = hs.MD5CalcString(pdb.Password+hs.MD5CalcString(salt))+":"+hs.MD5CalcString(salt);
                    db.Users.Add(pdb);
                    db.SaveChanges();
                    ret = pdb.UserID;
                    if (ret > 0)
                    {
                        if (Helpers.Util.Email.SendActivationEmail(user) == true)
                        {
                            return ret;
                        }
                        else
                        {
                            // Delete looks the row up by UserID, so the saved key is copied onto
                            // the input first.
                            user.UserID = pdb.UserID;
                            Delete(user);
                            db.SaveChanges();
                            return -1;
                        }
                    }
                }
                else
                {
                    return -2;
                }
            }
            catch (Exception ex)
            {
                // Only a row that was already saved (ret above zero) is removed, so a failed
                // registration leaves no user behind; a failure before the save just returns -1.
                if (ret > 0)
                {
                    user.UserID = ret;
                    Delete(user);
                    ret = -1;
                }
            }

            return ret;
        }

        public bool Delete(UserDomain userDomain)
        {
            bool ret = false;
            try
            {
                User user = db.Users.Find(userDomain.UserID);
                if (user != null)
                {
                    db.Users.Remove(user);
                    ret = (db.SaveChanges() != -1) ? true : false;
                }

            }
            catch (Exception ex)
            { }
            return ret;
        }

        /// <summary>
        /// Uses the first usable key in this order: a UserID above zero, then a non-empty
        /// EmailAddress, then a non-null UserGUID. For example, UserID 0 with an email set searches
        /// by email only. No usable key, or no match, gives null.
        /// </summary>
        public UserDomain Get(UserDomain userDomain)
        {
            User userFD = null;

            if (userDomain != null)
            {

                if (userDomain.UserID > 0)
                {
                    userFD = db.Users.Find(userDomain.UserID);
                }
                else if (userDomain.EmailAddress != null && userDomain.EmailAddress != "")
                {
                    userFD = db.Users.Where(u => u.EmailAddress == userDomain.EmailAddress).FirstOrDefault();
                }
                else if (userDomain.UserGUID != null)
                {
                    userFD = db.Users.Where(u => u.UserGUID == userDomain.UserGUID).FirstOrDefault();
                }

                if (userFD != null)
                    return ToDomainModel(userFD);
                else
                    return null;
            }
            else
                return null;
        }

        /// <summary>
        /// Returns 0 for an empty email or password, an unknown email or a wrong password. Returns
        /// 1 for a match on a user whose Verified is 1 or 2, where 2 is first reset to 1 and saved.
        /// Returns -1 for a match with any other Verified value.
        /// </summary>
        public int Login(UserDomain userDomain)
        {
            User userFD = null;


            if (userDomain.EmailAddress != "" && userDomain.Password != "")
            {
                userFD = db.Users.Where(u => u.EmailAddress == userDomain.EmailAddress).FirstOrDefault();

                if (userFD != null)
                {
                    // Splits the stored value at ':' into the hash to compare and the salt part
                    // that Add or ChangePwd wrote.
                    string pwdFD = userFD.Password.Split(':')[0];
                    string salt = userFD.Password.Split(':')[1];
                    string pwdMD5 = encriptRetIzq(userDomain.Password,salt);
                    if (pwdFD == pwdMD5)
                    {
                        // A successful login while a reset is pending (Verified 2) marks the user
                        // verified again, after which ChangePwd refuses until Reset runs once
                        // more.
                        if (userFD.Verified == 2)
                        {
                            userFD.Verified = 1;
                            this.Update(ToDomainModel(userFD));
                        }
                        else if (userFD.Verified == 1)
                        {
                            return 1;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else
                        return 0;
                }
                else
                    return 0;
            }
            else
                return 0;

            return 1;
        }
        /// <summary>
        /// The salt passed in is already the hashed GUID taken from the stored value, matching how
        /// Add built the hash.
        /// </summary>
        private string encriptRetIzq(string password,string salt)
        {
            HashSalt hs = new HashSalt();
            return hs.MD5CalcString(password + salt);
        }

        /// <summary>
        /// An empty or null password keeps the stored hash. Any other value is copied as given by
        /// SetValues, so callers pass an already salted hash, as ChangePwd does.
        /// </summary>
        public bool Update(UserDomain user)
        {
            bool ret = false;
            try
            {
                User pdb = db.Users.Find(user.UserID);
                if (pdb != null)
                {
                    if (user.Password == "" || user.Password == null)
                    {
                        user.Password = pdb.Password;
                    }
                    db.Entry(pdb).CurrentValues.SetValues(user);
                    ret = (db.SaveChanges() != -1) ? true : false;
                }

            }
            catch (Exception ex)
            { }
            return ret;
        }

        /// <summary>
        /// Finds the user in Get's key order and sends the forgot email; only if that call returns
        /// true is Verified set to 2 and saved. The stored hash passes through unchanged because
        /// Get returns it with the user.
        /// </summary>
        public bool Reset(UserDomain param)
        {

            var user = this.Get(param);
            if (user != null)
            {
               if(ExAPI.Helpers.Util.Email.SendForgotEmail(user) == true)
                {
                    var paramReset = this.ToDataEntity(user);
                    paramReset.Verified = 2;
                    return this.Update(this.ToDomainModel(paramReset));
                }
                
               
                return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Needs a user whose Verified is 2, as Reset leaves it. The changed-password email is sent
        /// first and the update goes ahead whatever that call returns; the new password is then
        /// salted and hashed as in Add, Verified goes back to 1, and the row is updated.
        /// </summary>
        public bool ChangePwd(UserDomain param)
        {

            var user = this.Get(param);
            if (user != null && user.Verified == 2)
            {
                ExAPI.Helpers.Util.Email.SendChangedPwdEmail(user);

                var paramReset = this.ToDataEntity(user);
                paramReset.Password = param.Password;
                paramReset.Verified = 1;
                HashSalt hs = new HashSalt();
                string salt = Guid.NewGuid().ToString();
                paramReset.Password = hs.MD5CalcString(paramReset.Password + hs.MD5CalcString(salt)) + ":" + hs.MD5CalcString(salt);

                return this.Update(this.ToDomainModel(paramReset));
            }
            else
                return false;
        }
        /// <summary>
        /// Copies the eleven user fields, with the password as stored, into a new entity that the
        /// context does not track.
        /// </summary>
        private User ToDataEntity(UserDomain user)
        {
            User myUser = new User()
            {
                UserID = user.UserID,
                UserGUID = user.UserGUID,
                FirstName = user.FirstName,
                LastName = user.LastName,
                EmailAddress = user.EmailAddress,
                Password = user.Password,
                Verified = user.Verified,
                DateAdded = user.DateAdded,
                DateUpdated = user.DateUpdated,
                UserAdded = user.UserAdded,
                UserUpdated = user.UserUpdated
            };
            return myUser;
        }

        private UserDomain ToDomainModel(User user)
        {
            UserDomain ret = new UserDomain()
            {
                UserID = user.UserID,
                UserGUID = user.UserGUID,
                FirstName = user.FirstName,
                LastName = user.LastName,
                EmailAddress = user.EmailAddress,
                Password = user.Password,
                Verified = user.Verified,
                DateAdded = user.DateAdded,
                DateUpdated = user.DateUpdated,
                UserAdded = user.UserAdded,
                UserUpdated = user.UserUpdated
            };
            return ret;
        }
    }
}
