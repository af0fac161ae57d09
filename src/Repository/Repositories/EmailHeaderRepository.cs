using ExAPI.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace ExAPI.Repository.Repositories
{
    public class EmailHeaderRepository : IEmailHeaderRepository
    {
        /// <summary>
        /// Shared by every method of this instance; all reads and pending changes go through this
        /// one context.
        /// </summary>
        private EmailXrayEntities db;
        public EmailHeaderRepository()
        {
            db = new EmailXrayEntities();
        }

        public List<Model.EmailHeaderDomain> List
        {
            get
            {
                var emailRepo = new EmailRepository();

                // Keeps only the latest header per sender. Rows are sorted by SenderEmailID, then
                // by TimeAcquired descending. AsEnumerable makes the grouping run in memory, and
                // LINQ to Objects GroupBy keeps that order inside each group, so FirstOrDefault
                // takes the largest TimeAcquired. For example, sender 5 with headers at 09:00 and
                // 11:00 yields only the 11:00 header. The inner join drops headers whose
                // SenderEmailID matches no Email, and the projection leaves Email unset.
                var listResult = (from ehd in db.EmailHeaders
                                  join e in db.Emails on ehd.SenderEmailID equals e.EmailID
                                  orderby ehd.SenderEmailID, ehd.TimeAcquired descending
                                  select new Model.EmailHeaderDomain
                                  {
                                      Account = ehd.Account,
                                      AuthenticationStatus = ehd.AuthenticationStatus,
                                      Campaign = ehd.Campaign,
                                      ClientIP = ehd.ClientIP,
                                      CommandType = ehd.CommandType,
                                      DateAdded = ehd.DateAdded,
                                      DateTimeAcquired = ehd.DateTimeAcquired,
                                      EmailHeaderID = ehd.EmailHeaderID,
                                      Priority = ehd.Priority,
                                      SenderEmailID = ehd.SenderEmailID,
                                      Server = ehd.Server,
                                      Status = ehd.Status,
                                      Subject = ehd.Subject,
                                      SupplementalTextFilename = ehd.SupplementalTextFilename,
                                      TimeAcquired = ehd.TimeAcquired,
                                      User = ehd.User,
                                  }).AsEnumerable().GroupBy(g => g.SenderEmailID).Select(f => f.FirstOrDefault()).ToList();

                return listResult;


            }
        }

        /// <summary>
        /// Returns the key of the inserted header, read from the entity after SaveChanges has
        /// written it. It returns -1 when any step throws, including a null emailHeader.Email
        /// inside ToDataEntity.
        /// </summary>
        public long Add(Model.EmailHeaderDomain emailHeader)
        {
            const long emailHeaderID = -1;

            try
            {
                var emailheader = ToDataEntity(emailHeader);

                Get(emailHeader);

                // Adding the graph also adds the Email built by ToDataEntity, so a sender entity
                // is inserted with the header unless the sender already has a key.
                db.EmailHeaders.Add(emailheader);
                db.SaveChanges();
                return emailheader.EmailHeaderID;

            }
            catch (Exception ex)
            {
            }

            return emailHeaderID;
        }

        public bool Delete(Model.EmailHeaderDomain emailHeaderDomain)
        {
            var isSuccess = false;
            try
            {
                // Find checks the context's tracked entities before querying the store; when no
                // row has this key, nothing is removed and the method returns false.
                var email = db.EmailHeaders.Find(emailHeaderDomain.EmailHeaderID);
                if (email != null)
                {
                    db.EmailHeaders.Remove(email);
                    isSuccess = db.SaveChanges() == -1 ? false : true;
                }

            }
            catch (Exception ex)
            {
            }

            return isSuccess;
        }

        /// <summary>
        /// Filters by EmailHeaderID when it is positive, otherwise by UserID when that is positive;
        /// for example, EmailHeaderID 0 and UserID 3 returns every header of user 3. A null
        /// argument, or neither key positive, returns null, while a key that matches nothing
        /// returns an empty list.
        /// </summary>
        public List<Model.EmailHeaderDomain> GetBy(Model.EmailHeaderDomain emailHeaderDomain)
        {
            List<EmailHeader> lsEmailHeader = null;
            if (emailHeaderDomain != null)
            {
                if (emailHeaderDomain.EmailHeaderID > 0)
                {
                    lsEmailHeader = db.EmailHeaders.Where(s => s.EmailHeaderID == emailHeaderDomain.EmailHeaderID).ToList();
                }
                else if (emailHeaderDomain.UserID > 0)
                {
                    lsEmailHeader = db.EmailHeaders.Where(s => s.UserID == emailHeaderDomain.UserID).ToList();
                }

                if (lsEmailHeader != null)
                {
                    return lsEmailHeader.ConvertAll(new Converter<EmailHeader, Model.EmailHeaderDomain>(ToDomainModel));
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
        /// Looks up a single header by its primary key; a null argument, a key of zero or less, or
        /// a key with no row all return null.
        /// </summary>
        public Model.EmailHeaderDomain Get(Model.EmailHeaderDomain emailHeaderDomain)
        {
            EmailHeader emailHeader = null;

            if (emailHeaderDomain != null)
            {

                if (emailHeaderDomain.EmailHeaderID > 0)
                {
                    emailHeader = db.EmailHeaders.Find(emailHeaderDomain.EmailHeaderID);
                }

                if (emailHeader != null)
                {
                    return ToDomainModel(emailHeader);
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

        public bool Update(Model.EmailHeaderDomain email)
        {
            var isSuccess = false;
            try
            {
                var emailDataModel = db.EmailHeaders.Find(email.EmailHeaderID);
                if (emailDataModel != null)
                {
                    // Copies each domain property whose name matches a scalar property of the
                    // tracked entity; the nested Email object is not among them.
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
        /// Builds a new, untracked entity from the domain model, with a new Email entity built from
        /// emailHeader.Email when that sender has no key yet; otherwise SenderEmailID takes its key.
        /// </summary>
        private EmailHeader ToDataEntity(Model.EmailHeaderDomain emailHeader)
        {
            var email = new EmailRepository();

            // Chooses between referencing and inserting the sender. With Email.EmailID 7, Email
            // stays null and SenderEmailID becomes 7; with Email.EmailID 0, a new Email entity is
            // attached and SenderEmailID falls back to emailHeader.SenderEmailID.
            // emailHeader.Email must not be null, or reading EmailID throws.
            var domainResult = new EmailHeader()
            {
                Email = emailHeader.Email.EmailID > 0 ? null : email.ToDataEntity(emailHeader.Email),
                EmailHeaderID = emailHeader.EmailHeaderID,
                Account = emailHeader.Account,
                Server = emailHeader.Server,
                SenderEmailID = emailHeader.Email.EmailID > 0 ? emailHeader.Email.EmailID : emailHeader.SenderEmailID,
                TimeAcquired = emailHeader.TimeAcquired,
                ClientIP = emailHeader.ClientIP,
                AuthenticationStatus = emailHeader.AuthenticationStatus,
                User = emailHeader.User,
                Priority = emailHeader.Priority,
                Campaign = emailHeader.Campaign,
                Status = emailHeader.Status,
                CommandType = emailHeader.CommandType,
                Subject = emailHeader.Subject,
                SupplementalTextFilename = emailHeader.SupplementalTextFilename,
                DateAdded = emailHeader.DateAdded,
                DateTimeAcquired = emailHeader.DateTimeAcquired
            };

            return domainResult;
        }

        private Model.EmailHeaderDomain ToDomainModel(EmailHeader emailHeader)
        {
            var email = new EmailRepository();

            var domainResult = new Model.EmailHeaderDomain()
            {
                Email = email.ToDomainModel(emailHeader.Email),
                EmailHeaderID = emailHeader.EmailHeaderID,
                Account = emailHeader.Account,
                Server = emailHeader.Server,
                SenderEmailID = emailHeader.SenderEmailID,
                TimeAcquired = emailHeader.TimeAcquired,
                ClientIP = emailHeader.ClientIP,
                AuthenticationStatus = emailHeader.AuthenticationStatus,
                User = emailHeader.User,
                Priority = emailHeader.Priority,
                Campaign = emailHeader.Campaign,
                Status = emailHeader.Status,
                CommandType = emailHeader.CommandType,
                Subject = emailHeader.Subject,
                SupplementalTextFilename = emailHeader.SupplementalTextFilename,
                DateAdded = emailHeader.DateAdded,
                DateTimeAcquired = emailHeader.DateTimeAcquired
            };

            return domainResult;
        }
    }
}
