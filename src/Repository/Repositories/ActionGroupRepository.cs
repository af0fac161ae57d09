/*
 * Stores and reads action groups through one Entity Framework context, converting between the
 * ActionGroup entity and ActionGroupDomain objects in both directions. Each group's items are
 * converted with ActionGroupItemRepository. Writes find the row by ActionGroupID, change it and
 * call SaveChanges; any exception is caught and reported as -1 or false instead of being thrown.
 * Lookups return null rather than an empty list when no usable key is given.
 */
namespace ExAPI.Repository.Repositories
{
    using System.Linq;
    using System.Collections.Generic;    
    using ExAPI.Repository.Interfaces;
    using ExAPI.Model;
    using System;

    public class ActionGroupRepository : IActionGroupRepository
    {
        /// <summary>
        /// Created once in the constructor and shared by every method, so an entity loaded by Find
        /// stays tracked by this context for the repository's lifetime.
        /// </summary>
        private EmailXrayEntities db;

        public ActionGroupRepository()
        {
            db = new EmailXrayEntities();
        }

        public List<ActionGroupDomain> List
        {
            get { return db.ActionGroups.ToList().ConvertAll(new Converter<ActionGroup, ActionGroupDomain>(this.ToDomainModel)); }
        }

        /// <summary>
        /// Returns the new ActionGroupID, which Entity Framework fills in on the entity during
        /// SaveChanges, or -1 if conversion or saving throws, for example when ActionGroupItems is
        /// null.
        /// </summary>
        public long Add(ActionGroupDomain actionGroup)
        {
            long r = -1;
            try
            {
                ActionGroup actionGroupEF = this.ToDataEntity(actionGroup);
                db.ActionGroups.Add(actionGroupEF);
                db.SaveChanges();
                r = actionGroupEF.ActionGroupID;
                return r;
            }
            catch (Exception)
            {
            }
            return r;
        }

        /// <summary>
        /// Returns false when the ID matches no row or when anything throws, including a null
        /// argument; otherwise true as long as SaveChanges does not return -1.
        /// </summary>
        public bool Delete(ActionGroupDomain actionGroupDomain)
        {
            bool r = false;

            try
            {
                ActionGroup actionGroup = db.ActionGroups.Find(actionGroupDomain.ActionGroupID);
                if (actionGroup != null)
                {
                    db.ActionGroups.Remove(actionGroup);
                    r = (db.SaveChanges() != -1);
                }
            }
            catch (Exception)
            {

            }
            
            return r;
        }

        /// <summary>
        /// ActionGroupID takes precedence over UserID: ID 5 returns at most that one group even if
        /// UserID is set, while ID 0 with UserID 7 returns all of user 7's groups. A null argument,
        /// or neither key above zero, gives null rather than an empty list.
        /// </summary>
        public List<ActionGroupDomain> GetBy(ActionGroupDomain actionGroupDomain)
        {
            List<ActionGroup> actionGroups = null;
            if (actionGroupDomain != null)
            {
                if (actionGroupDomain.ActionGroupID > 0)
                {
                     actionGroups = db.ActionGroups.Where(s => s.ActionGroupID == actionGroupDomain.ActionGroupID).ToList();
                }
                else if (actionGroupDomain.UserID > 0)
                {
                    actionGroups = db.ActionGroups.Where(s => s.UserID == actionGroupDomain.UserID).ToList();
                }
                if (actionGroups != null)
                {
                    return actionGroups.ConvertAll(new Converter<ActionGroup, ActionGroupDomain>(this.ToDomainModel));
                }
                return null;
            }
            return null;
        }

        public ActionGroupDomain Get(ActionGroupDomain actionGroupDomain)
        {
            ActionGroup actionGroup = null;
            if (actionGroupDomain != null)
            {
                if (actionGroupDomain.ActionGroupID > 0)
                {
                     // Only a positive ID is looked up; Find checks entities already tracked by
                     // the context before querying, and a missing row also yields null.
                     actionGroup = db.ActionGroups.Find(actionGroupDomain.ActionGroupID);
                }
                if (actionGroup != null)
                {
                    return ToDomainModel(actionGroup);
                }
                return null;
            }
            return null;
        }

        public bool Update(ActionGroupDomain actionGroupDomain)
        {
            bool r = false;
            try
            {
                ActionGroup actionGroup = db.ActionGroups.Find(actionGroupDomain.ActionGroupID);
                if (actionGroup != null)
                {
                    // SetValues copies onto the tracked entity each property of the domain object
                    // whose name matches one of the entity's values, so fields such as DateAdded
                    // take whatever the caller supplied.
                    db.Entry(actionGroup).CurrentValues.SetValues(actionGroupDomain);
                    r = (db.SaveChanges() != -1);
                }
            }
            catch (Exception)
            {

            }
            return r;
        }

        public ActionGroup ToDataEntity(ActionGroupDomain actionGroup)
        {
            // A fresh ActionGroupItemRepository converts the items; ActionGroupItems must not be
            // null, because ToList throws on a null source.
            ActionGroupItemRepository actionGroupItemRepository = new ActionGroupItemRepository();
            return new ActionGroup()
            {
                ActionGroupID = actionGroup.ActionGroupID,
                ActionGroupItems = actionGroup.ActionGroupItems.ToList().ConvertAll(new Converter<ActionGroupItemDomain, ActionGroupItem>(actionGroupItemRepository.ToDataEntity)),
                BasedOnActionGroupID = actionGroup.BasedOnActionGroupID,
                DateAdded = actionGroup.DateAdded,
                DateUpdated = actionGroup.DateUpdated,
                Enabled = actionGroup.Enabled,
                Name = actionGroup.Name,
                UserAdded = actionGroup.UserAdded,
                UserID = actionGroup.UserID,
                UserUpdated = actionGroup.UserUpdated
            };
        }

        public ActionGroupDomain ToDomainModel(ActionGroup actionGroup)
        {
            ActionGroupItemRepository actionGroupItemRepository = new ActionGroupItemRepository();
            return new ActionGroupDomain()
            {
                ActionGroupID = actionGroup.ActionGroupID,
                ActionGroupItems = actionGroup.ActionGroupItems.ToList().ConvertAll(new Converter<ActionGroupItem, ActionGroupItemDomain>(actionGroupItemRepository.ToDomainModel)),
                BasedOnActionGroupID = actionGroup.BasedOnActionGroupID,
                DateAdded = actionGroup.DateAdded,
                DateUpdated = actionGroup.DateUpdated,
                Enabled = actionGroup.Enabled,
                Name = actionGroup.Name,
                UserAdded = actionGroup.UserAdded,
                UserID = actionGroup.UserID,
                UserUpdated = actionGroup.UserUpdated
            };
        }
    }
}
