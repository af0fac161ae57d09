using ExAPI.Model;
using ExAPI.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using ex = ExAPI.Repository;

namespace ExAPI.Repository.Repositories
{
    public class RuleRepository : IRuleRepository
    {
        private ex.EmailXrayEntities db;
        public RuleRepository()
        {
            db = new ex.EmailXrayEntities();
        }
        /// <summary>
        /// ToList runs the query, and ConvertAll then maps each row in memory, rule items included.
        /// </summary>
        public List<RuleDomain> List => db.Rules.ToList().ConvertAll(ToDomainModel);

        /// <summary>
        /// Returns the RuleID that the save writes back onto the added entity, or -1 if mapping,
        /// adding or saving throws.
        /// </summary>
        public long Add(RuleDomain rule)
        {
            int ret = -1;
            try
            {
                var pdb = ToDataEntity(rule);

                var exp = this.Get(rule);
                db.Rules.Add(pdb);

                db.SaveChanges();
                ret = pdb.RuleID;
                return ret;
            }
            catch (Exception ex)
            { }

            return ret;
        }

        /// <summary>
        /// Returns true only when a row with the given RuleID is found, removed and saved; a
        /// missing row or any exception gives false.
        /// </summary>
        public bool Delete(RuleDomain ruleDomain)
        {
            bool ret = false;
            try
            {
                ex.Rule pdb = db.Rules.Find(ruleDomain.RuleID);
                if (pdb != null)
                {
                    db.Rules.Remove(pdb);
                    ret = (db.SaveChanges() != -1) ? true : false;
                }

            }
            catch (Exception ex)
            { }
            return ret;
        }

        /// <summary>
        /// A RuleID of zero or less skips the lookup, so that input returns null just like an
        /// unknown id or null input.
        /// </summary>
        public RuleDomain Get(RuleDomain ruleDomain)
        {
            Rule ruleFD = null;

            if (ruleDomain != null)
            {

                if (ruleDomain.RuleID > 0)
                {
                    ruleFD = db.Rules.Find(ruleDomain.RuleID);
                }

                if (ruleFD != null)
                    return ToDomainModel(ruleFD);
                else
                    return null;
            }
            else
                return null;
        }
        /// <summary>
        /// RuleID takes precedence over UserID: RuleID 5 with UserID 9 returns at most rule 5,
        /// while RuleID 0 with UserID 9 returns every rule of user 9; with both at zero the result
        /// is null, not an empty list.
        /// </summary>
        public List<RuleDomain> GetBy(RuleDomain ruleDomain)
        {
            List<Rule> ruleFD = null;

            if (ruleDomain != null)
            {

                if (ruleDomain.RuleID > 0)
                {
                    ruleFD = db.Rules.Where(s => s.RuleID == ruleDomain.RuleID).ToList();
                }
                else if (ruleDomain.UserID > 0)
                {
                    ruleFD = db.Rules.Where(s => s.UserID == ruleDomain.UserID).ToList();
                }

                if (ruleFD != null)
                    return ruleFD.ConvertAll(ToDomainModel);
                else
                    return null;
            }
            else
                return null;
        }

        /// <summary>
        /// Copies the matching scalar properties of the domain object onto the row tracked by the
        /// context, then saves; returns false when no row has that RuleID or an exception is
        /// thrown.
        /// </summary>
        public bool Update(RuleDomain rule)
        {
            bool ret = false;
            try
            {
                Rule pdb = db.Rules.Find(rule.RuleID);
                if (pdb != null)
                {
                    db.Entry(pdb).CurrentValues.SetValues(rule);
                    ret = (db.SaveChanges() != -1) ? true : false;
                }

            }
            catch (Exception ex)
            { }
            return ret;
        }

        /// <summary>
        /// Builds a new Rule that the context does not yet track, mapping each rule item through a
        /// fresh RuleItemRepository and copying the other fields one to one.
        /// </summary>
        public Rule ToDataEntity(RuleDomain rule)
        {
            RuleItemRepository ruleItemRepo = new RuleItemRepository();
            Rule ret = new Rule()
            {
                BasedOnRuleID = rule.BasedOnRuleID,
                DateAdded = rule.DateAdded,
                DateUpdated = rule.DateUpdated,
                Name = rule.Name,
                Notes = rule.Notes,
                RuleID = rule.RuleID,
                RuleItems = rule.RuleItems.ToList().ConvertAll(ruleItemRepo.ToDataEntity),
                UserAdded = rule.UserAdded,
                UserID = rule.UserID,
                UserUpdated = rule.UserUpdated

            };
            return ret;
        }

        /// <summary>
        /// Builds a RuleDomain from a stored row, with its RuleItems mapped through a fresh
        /// RuleItemRepository.
        /// </summary>
        public RuleDomain ToDomainModel(Rule rule)
        {
            RuleItemRepository ruleItemRepo = new RuleItemRepository();
            RuleDomain ret = new RuleDomain()
            {
                BasedOnRuleID = rule.BasedOnRuleID,
                DateAdded = rule.DateAdded,
                DateUpdated = rule.DateUpdated,
                Name = rule.Name,
                Notes = rule.Notes,
                RuleID = rule.RuleID,
                RuleItems = rule.RuleItems.ToList().ConvertAll(ruleItemRepo.ToDomainModel),
                UserAdded = rule.UserAdded,
                UserID = rule.UserID,
                UserUpdated = rule.UserUpdated
            };
            return ret;
        }
    }
}
