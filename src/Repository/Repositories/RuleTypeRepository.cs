using ExAPI.Model;
using ExAPI.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using ex = ExAPI.Repository;

namespace ExAPI.Repository.Repositories
{
    public class RuleTypeRepository : IRuleTypeRepository
    {
        private ex.EmailXrayEntities db;
        public RuleTypeRepository()
        {
            db = new ex.EmailXrayEntities();
        }
        /// <summary>
        /// ToList runs the query, and each row is then mapped in memory.
        /// </summary>
        public List<RuleTypeDomain> List => db.RuleTypes.ToList().ConvertAll(ToDomainModel);

        /// <summary>
        /// Returns the RuleTypeID that the save fills in, or -1 if anything inside the try throws.
        /// </summary>
        public long Add(RuleTypeDomain ruleType)
        {
            int ret = -1;
            try
            {
                var pdb = ToDataEntity(ruleType);

                var exp = this.Get(ruleType);
                db.RuleTypes.Add(pdb);

                db.SaveChanges();
                ret = pdb.RuleTypeID;
                return ret;
            }
            catch (Exception ex)
            { }

            return ret;
        }

        /// <summary>
        /// Returns true only after a row with that RuleTypeID is found and its removal is saved; a
        /// missing row or a thrown exception gives false.
        /// </summary>
        public bool Delete(RuleTypeDomain ruleTypeDomain)
        {
            bool ret = false;
            try
            {
                ex.RuleType pdb = db.RuleTypes.Find(ruleTypeDomain.RuleTypeID);
                if (pdb != null)
                {
                    db.RuleTypes.Remove(pdb);
                    ret = (db.SaveChanges() != -1) ? true : false;
                }

            }
            catch (Exception ex)
            { }
            return ret;
        }

        /// <summary>
        /// Ids of zero or less skip the lookup and return null, the same as an unknown id.
        /// </summary>
        public RuleTypeDomain Get(RuleTypeDomain ruleTypeDomain)
        {
            RuleType ruleFD = null;

            if (ruleTypeDomain != null)
            {

                if (ruleTypeDomain.RuleTypeID > 0)
                {
                    ruleFD = db.RuleTypes.Find(ruleTypeDomain.RuleTypeID);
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
        /// Filters only by RuleTypeID, so the list holds at most one row; for an id of zero or less
        /// the result is null rather than an empty list.
        /// </summary>
        public List<RuleTypeDomain> GetBy(RuleTypeDomain ruleTypeDomain)
        {
            List<RuleType> ruleTypesFD = null;

            if (ruleTypeDomain != null)
            {

                if (ruleTypeDomain.RuleTypeID > 0)
                {
                    ruleTypesFD = db.RuleTypes.Where(s => s.RuleTypeID == ruleTypeDomain.RuleTypeID).ToList();
                }

                if (ruleTypesFD != null)
                    return ruleTypesFD.ConvertAll(ToDomainModel);
                else
                    return null;
            }
            else
                return null;
        }
        /// <summary>
        /// Copies the matching properties of the domain object onto the tracked row found by
        /// RuleTypeID, then saves; returns false when no such row exists or saving throws.
        /// </summary>
        public bool Update(RuleTypeDomain ruleType)
        {
            bool ret = false;
            try
            {
                RuleType pdb = db.RuleTypes.Find(ruleType.RuleTypeID);
                if (pdb != null)
                {
                    db.Entry(pdb).CurrentValues.SetValues(ruleType);
                    ret = (db.SaveChanges() != -1) ? true : false;
                }

            }
            catch (Exception ex)
            { }
            return ret;
        }

        /// <summary>
        /// Produces a new entity that the context does not yet track. Add inserts it, while Update
        /// works on the row found by Find instead.
        /// </summary>
        public RuleType ToDataEntity(RuleTypeDomain ruleType)
        {
            RuleType ret = new RuleType()
            {
                Code = ruleType.Code,
                DateAdded = ruleType.DateAdded,
                DateUpdated = ruleType.DateUpdated,
                DisplayName = ruleType.DisplayName,
                RuleTypeID = ruleType.RuleTypeID,
                UserAdded = ruleType.UserAdded,
                UserUpdated = ruleType.UserUpdated
            };
            return ret;
        }

        public RuleTypeDomain ToDomainModel(RuleType ruleType)
        {
            RuleTypeDomain ret = new RuleTypeDomain()
            {
                Code = ruleType.Code,
                DateAdded = ruleType.DateAdded,
                DateUpdated = ruleType.DateUpdated,
                DisplayName = ruleType.DisplayName,
                RuleTypeID = ruleType.RuleTypeID,
                UserAdded = ruleType.UserAdded,
                UserUpdated = ruleType.UserUpdated
            };
            return ret;
        }
    }
}
