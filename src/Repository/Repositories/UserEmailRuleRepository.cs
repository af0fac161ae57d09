/*
 * Reads and writes the rows that tie a user to a rule and an action group, through one
 * EmailXrayEntities context per repository. The mappers convert each row together with its nested
 * Rule and ActionGroup by calling the RuleRepository and ActionGroupRepository converters, so each
 * conversion builds a whole object graph. Rows are found by EmailRuleID or listed by RuleID or
 * UserID, and the write methods report -1 or false when an exception is thrown.
 */
using ExAPI.Model;
using ExAPI.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ExAPI.Repository.Repositories
{
    public class UserEmailRuleRepository : IUserEmailRuleRepository
    {
        private EmailXrayEntities db;
        public UserEmailRuleRepository()
        {
            db = new EmailXrayEntities();
        }
        /// <summary>
        /// Runs the query, then maps each row in memory together with its rule and action group.
        /// </summary>
        public List<UserEmailRuleDomain> List => db.UserEmailRules.ToList().ConvertAll(ToDomainModel);

        /// <summary>
        /// The nested Rule and ActionGroup built by ToDataEntity go into DbSet.Add together with
        /// the link row, so the context tracks them as new as well. Returns the EmailRuleID
        /// assigned by the save, or -1 if anything throws.
        /// </summary>
        public long Add(UserEmailRuleDomain userEmailRule)
        {
            int ret = -1;
            try
            {
                var pdb = ToDataEntity(userEmailRule);

                var exp = this.Get(userEmailRule);
                db.UserEmailRules.Add(pdb);

                db.SaveChanges();
                ret = pdb.EmailRuleID;
                return ret;
            }
            catch (Exception ex)
            { }

            return ret;
        }

        /// <summary>
        /// Returns true only when the row with that EmailRuleID is found, removed and saved, and
        /// false otherwise.
        /// </summary>
        public bool Delete(UserEmailRuleDomain userEmailRuleDomain)
        {
            bool ret = false;
            try
            {
                UserEmailRule pdb = db.UserEmailRules.Find(userEmailRuleDomain.EmailRuleID);
                if (pdb != null)
                {
                    db.UserEmailRules.Remove(pdb);
                    ret = (db.SaveChanges() != -1) ? true : false;
                }

            }
            catch (Exception ex)
            { }
            return ret;
        }

        /// <summary>
        /// An EmailRuleID of zero or less is not looked up and gives null, like an unknown id or
        /// null input.
        /// </summary>
        public UserEmailRuleDomain Get(UserEmailRuleDomain userEmailRuleDomain)
        {
            UserEmailRule ret = null;

            if (userEmailRuleDomain != null)
            {

                if (userEmailRuleDomain.EmailRuleID > 0)
                {
                    ret = db.UserEmailRules.Find(userEmailRuleDomain.EmailRuleID);
                }

                if (ret != null)
                    return ToDomainModel(ret);
                else
                    return null;
            }
            else
                return null;
        }
        /// <summary>
        /// RuleID wins over UserID: RuleID 3 with UserID 8 lists only the rows for rule 3, RuleID 0
        /// with UserID 8 lists all rows for user 8, and with both at zero the result is null rather
        /// than an empty list.
        /// </summary>
        public List<UserEmailRuleDomain> GetBy(UserEmailRuleDomain userEmailRuleDomain)
        {
            List<UserEmailRule> userEmailRuleFD = null;

            if (userEmailRuleDomain != null)
            {

                if (userEmailRuleDomain.RuleID > 0)
                {
                    userEmailRuleFD = db.UserEmailRules.Where(s => s.RuleID == userEmailRuleDomain.RuleID).ToList();
                }
                else if (userEmailRuleDomain.UserID > 0)
                {
                    userEmailRuleFD = db.UserEmailRules.Where(s => s.UserID == userEmailRuleDomain.UserID).ToList();
                }

                if (userEmailRuleFD != null)
                    return userEmailRuleFD.ConvertAll(ToDomainModel);
                else
                    return null;
            }
            else
                return null;
        }

        public bool Update(UserEmailRuleDomain userEmailRule)
        {
            bool ret = false;
            try
            {
                UserEmailRule pdb = db.UserEmailRules.Find(userEmailRule.EmailRuleID);
                if (pdb != null)
                {
                    // Carrying the stored DateAdded onto the input keeps SetValues from replacing
                    // the row's creation date with the caller's value; every other matching field
                    // is overwritten.
                    userEmailRule.DateAdded = pdb.DateAdded;
                    db.Entry(pdb).CurrentValues.SetValues(userEmailRule);
                    ret = (db.SaveChanges() != -1) ? true : false;
                }

            }
            catch (Exception ex)
            { }
            return ret;
        }

        /// <summary>
        /// Creates a RuleRepository and an ActionGroupRepository on each call to use their mappers;
        /// the resulting UserEmailRule is new and untracked, with Rule and ActionGroup built from
        /// the domain object's nested values.
        /// </summary>
        public UserEmailRule ToDataEntity(UserEmailRuleDomain userEmailRule)
        {
            RuleRepository ruleRepo = new RuleRepository();
            ActionGroupRepository action = new ActionGroupRepository();
            UserEmailRule ret = new UserEmailRule()
            {
                ActionGroup = action.ToDataEntity(userEmailRule.ActionGroup),
                ActionGroupID = userEmailRule.ActionGroupID,
                DateAdded = userEmailRule.DateAdded,
                DateUpdated = userEmailRule.DateUpdated,
                EmailRuleID = userEmailRule.EmailRuleID,
                Enabled = userEmailRule.Enabled,
                LastRunTime = userEmailRule.LastRunTime,
                NextRunTime = userEmailRule.NextRunTime,
                Rule = ruleRepo.ToDataEntity(userEmailRule.Rule),
                RuleID = userEmailRule.RuleID,
                UserAdded = userEmailRule.UserAdded,
                UserID = userEmailRule.UserID,
                UserUpdated = userEmailRule.UserUpdated
            };
            return ret;
        }

        /// <summary>
        /// Reads the row's Rule and ActionGroup navigation properties and maps them through the
        /// other repositories, so the returned domain object carries both nested models.
        /// </summary>
        public UserEmailRuleDomain ToDomainModel(UserEmailRule userEmailRule)
        {
            RuleRepository ruleRepo = new RuleRepository();
            ActionGroupRepository action = new ActionGroupRepository();
            UserEmailRuleDomain ret = new UserEmailRuleDomain()
            {
                ActionGroup = action.ToDomainModel(userEmailRule.ActionGroup),
                ActionGroupID = userEmailRule.ActionGroupID,
                DateAdded = userEmailRule.DateAdded,
                DateUpdated = userEmailRule.DateUpdated,
                EmailRuleID = userEmailRule.EmailRuleID,
                Enabled = userEmailRule.Enabled,
                LastRunTime = userEmailRule.LastRunTime,
                NextRunTime = userEmailRule.NextRunTime,
                Rule = ruleRepo.ToDomainModel(userEmailRule.Rule),
                RuleID = userEmailRule.RuleID,
                UserAdded = userEmailRule.UserAdded,
                UserID = userEmailRule.UserID,
                UserUpdated = userEmailRule.UserUpdated
            };
            return ret;
        }
    }
}
