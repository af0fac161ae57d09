/*
 * Performs create, read, update and delete on RuleItem rows through an Entity Framework context
 * owned by each instance, mapping them to Model.RuleItemDomain. Each rule item carries a RuleType,
 * which both mapping methods convert through a new RuleTypeRepository, so inserting an item can
 * also insert its rule type in the same SaveChanges. Add returns the new key or -1, and Update and
 * Delete return false, when anything throws. Get and GetBy return null for a null argument or a
 * key that is not positive.
 */
using ExAPI.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ExAPI.Repository.Repositories
{
    public class RuleItemRepository : IRuleItemRepository
    {
        /// <summary>
        /// Every method reads and saves through this context, so entities found by Find stay
        /// tracked for the life of the instance.
        /// </summary>
        private EmailXrayEntities db;

        public RuleItemRepository()
        {
            db = new EmailXrayEntities();
        }

        public List<Model.RuleItemDomain> List
        {
            get
            {
                var lsRuleItems = db.RuleItems.ToList().ConvertAll(new Converter<RuleItem, Model.RuleItemDomain>(ToDomainModel));

                return lsRuleItems;
            }
        }

        /// <summary>
        /// Maps the domain object, adds the resulting graph and saves it. The returned RuleItemID
        /// is read from the entity after SaveChanges, and any exception, such as a null RuleType in
        /// ToDataEntity, gives -1.
        /// </summary>
        public long Add(Model.RuleItemDomain ruleItem)
        {
            const int ruleItemID = -1;

            try
            {
                var ruleItemData = ToDataEntity(ruleItem);

                Get(ruleItem);

                db.RuleItems.Add(ruleItemData);
                db.SaveChanges();

                return ruleItemData.RuleItemID;

            }
            catch (Exception ex)
            {
            }

            return ruleItemID;
        }

        public bool Delete(Model.RuleItemDomain ruleItemDomain)
        {
            var isSuccess = false;
            try
            {
                // No row with this key means nothing is removed and the result is false.
                var ruleItem = db.RuleItems.Find(ruleItemDomain.RuleItemID);
                if (ruleItem != null)
                {
                    db.RuleItems.Remove(ruleItem);
                    isSuccess = db.SaveChanges() == -1 ? false : true;
                }

            }
            catch (Exception ex)
            {
            }

            return isSuccess;
        }

        public Model.RuleItemDomain Get(Model.RuleItemDomain ruleItemDomain)
        {
            RuleItem ruleItem = null;

            if (ruleItemDomain != null)
            {
                if (ruleItemDomain.RuleItemID > 0)
                {
                    ruleItem = db.RuleItems.Find(ruleItemDomain.RuleItemID);
                }

                if (ruleItem != null)
                {
                    return ToDomainModel(ruleItem);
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
        /// Filters only on RuleItemID and returns zero or one item in a list; a null argument or a
        /// key of zero or less returns null.
        /// </summary>
        public List<Model.RuleItemDomain> GetBy(Model.RuleItemDomain ruleItemDomain)
        {
            List<RuleItem> getRuleItems = null;
            if (ruleItemDomain != null)
            {
                if (ruleItemDomain.RuleItemID > 0)
                {
                    getRuleItems = db.RuleItems.Where(s => s.RuleItemID == ruleItemDomain.RuleItemID).ToList();
                }

                if (getRuleItems != null)
                {
                    return getRuleItems.ConvertAll(new Converter<RuleItem, Model.RuleItemDomain>(ToDomainModel));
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

        public bool Update(Model.RuleItemDomain ruleItem)
        {
            var isSuccess = false;
            try
            {
                var ruleItemDataModel = db.RuleItems.Find(ruleItem.RuleItemID);
                if (ruleItemDataModel != null)
                {
                    // Copies each domain property whose name matches a RuleItem scalar property
                    // onto the tracked entity before saving; the nested RuleType object is not
                    // among them.
                    db.Entry(ruleItemDataModel).CurrentValues.SetValues(ruleItem);
                    isSuccess = db.SaveChanges() == -1 ? false : true;
                }

            }
            catch (Exception ex)
            {
            }
            return isSuccess;
        }

        /// <summary>
        /// Also maps the nested RuleType through a separate repository, so a RuleType without a key is
        /// attached to the graph as a new entity; one with a key is referenced by RuleTypeID.
        /// </summary>
        public RuleItem ToDataEntity(Model.RuleItemDomain ruleItem)
        {
            var ruleTypeRepository = new RuleTypeRepository();
            // For example, RuleType.RuleTypeID 4 leaves RuleType null and sets RuleTypeID to 4,
            // while RuleType.RuleTypeID 0 attaches a new RuleType built by RuleTypeRepository and
            // keeps ruleItem.RuleTypeID. ruleItem.RuleType must not be null, since its key is read
            // in both branches.
            var domainResult = new RuleItem()
            {
                Condition = ruleItem.Condition,
                DateAdded = ruleItem.DateAdded,
                DateUpdated = ruleItem.DateUpdated,
                LogicalOperator = ruleItem.LogicalOperator,
                RuleID = ruleItem.RuleID,
                RuleItemID = ruleItem.RuleItemID,
                RuleType = ruleItem.RuleType.RuleTypeID > 0 ? null : ruleTypeRepository.ToDataEntity(ruleItem.RuleType),
                RuleTypeID = ruleItem.RuleType.RuleTypeID > 0 ? ruleItem.RuleType.RuleTypeID : ruleItem.RuleTypeID,
                Sequence = ruleItem.Sequence,
                UserAdded = ruleItem.UserAdded,
                UserUpdated = ruleItem.UserUpdated,
            };

            return domainResult;
        }

        public Model.RuleItemDomain ToDomainModel(RuleItem ruleItem)
        {
            var ruleTypeRepository = new RuleTypeRepository();
            var domainResult = new Model.RuleItemDomain()
            {
                Condition = ruleItem.Condition,
                DateAdded = ruleItem.DateAdded,
                DateUpdated = ruleItem.DateUpdated,
                LogicalOperator = ruleItem.LogicalOperator,
                RuleID = ruleItem.RuleID,
                RuleItemID = ruleItem.RuleItemID,
                RuleType = ruleTypeRepository.ToDomainModel(ruleItem.RuleType),
                RuleTypeID = ruleItem.RuleTypeID,
                Sequence = ruleItem.Sequence,
                UserAdded = ruleItem.UserAdded,
                UserUpdated = ruleItem.UserUpdated
            };

            return domainResult;
        }
    }
}
