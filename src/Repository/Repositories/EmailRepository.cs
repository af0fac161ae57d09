/*
 * Performs create, read, update and delete on Email rows through its own Entity Framework context
 * and maps them to Model.EmailDomain. Its two mapping methods are public so EmailHeaderRepository
 * can build or read the sender attached to a header. Write methods catch exceptions and return -1
 * or false, while lookups return null when the key is not positive or not found.
 */
using ExAPI.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ExAPI.Repository.Repositories
{
    public class EmailRepository : IEmailRepository
    {
        /// <summary>
        /// Each EmailRepository creates its own context here, including the instances
        /// EmailHeaderRepository creates only to call the mapping methods.
        /// </summary>
        private EmailXrayEntities db;

        public EmailRepository()
        {
            db = new EmailXrayEntities();
        }

        public List<Model.EmailDomain> List
        {
            get
            {
                // ToList loads every Email row first; ConvertAll, a List method, then maps each
                // one in memory.
                var lsEmails = db.Emails.ToList().ConvertAll(new Converter<Email, Model.EmailDomain>(ToDomainModel));

                return lsEmails;
            }
        }

        /// <summary>
        /// Returns the key read from the saved entity, or -1, widened from the int constant, when
        /// mapping or saving throws.
        /// </summary>
        public long Add(Model.EmailDomain email)
        {
            const int emailID = -1;

            try
            {
                var emailData = ToDataEntity(email);

                Get(email);

                db.Emails.Add(emailData);
                db.SaveChanges();

                return emailData.EmailID;

            }
            catch (Exception ex)
            {
            }

            return emailID;
        }

        public bool Delete(Model.EmailDomain emailDomain)
        {
            var isSuccess = false;
            try
            {
                // An unknown key returns false without calling SaveChanges.
                var email = db.Emails.Find(emailDomain.EmailID);
                if (email != null)
                {
                    db.Emails.Remove(email);
                    isSuccess = db.SaveChanges() == -1 ? false : true;
                }

            }
            catch (Exception ex)
            {
            }

            return isSuccess;
        }

        public Model.EmailDomain Get(Model.EmailDomain emailDomain)
        {
            Email email = null;

            if (emailDomain != null)
            {
                if (emailDomain.EmailID > 0)
                {
                    email = db.Emails.Find(emailDomain.EmailID);
                }

                if (email != null)
                {
                    return ToDomainModel(email);
                }

                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        public bool Update(Model.EmailDomain email)
        {
            var isSuccess = false;
            try
            {
                var emailDataModel = db.Emails.Find(email.EmailID);
                if (emailDataModel != null)
                {
                    db.Entry(emailDataModel).CurrentValues.SetValues(email);
                    isSuccess = db.SaveChanges() == -1 ? false : true;
                }

            }
            catch (Exception ex)
            {
            }
            return isSuccess;
        }

        /// <summary>
        /// Only EmailID filters here. A positive key gives a list of zero or one email, and a key
        /// of zero or less returns null rather than an empty list.
        /// </summary>
        public List<Model.EmailDomain> GetBy(Model.EmailDomain emailDomain)
        {
            List<Email> getEmails = null;
            if (emailDomain != null)
            {
                if (emailDomain.EmailID > 0)
                {
                    getEmails = db.Emails.Where(s => s.EmailID == emailDomain.EmailID).ToList();
                }

                if (getEmails != null)
                {
                    return getEmails.ConvertAll(new Converter<Email, Model.EmailDomain>(ToDomainModel));
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds an untracked entity; EmailHeaderRepository.ToDataEntity calls it only for senders
        /// whose EmailID is zero or less.
        /// </summary>
        public Email ToDataEntity(Model.EmailDomain email)
        {
            var domainResult = new Email()
            {
                EmailID = email.EmailID,
                Email1 = email.Email1,
                DateAdded = email.DateAdded,
            };

            return domainResult;
        }

        public Model.EmailDomain ToDomainModel(Email email)
        {
            var domainResult = new Model.EmailDomain()
            {
                EmailID = email.EmailID,
                Email1 = email.Email1,
                DateAdded = email.DateAdded,
            };

            return domainResult;
        }
    }
}
