/*
 * Provides create, read, update and delete for action types over one Entity Framework context,
 * converting between the ActionType entity and ActionTypeDomain field by field. Writes find the
 * row by ActionTypeID and call SaveChanges, catching any exception and reporting it as -1 or
 * false. Action types carry no child items, so each conversion copies only seven scalar fields.
 */
namespace ExAPI.Repository.Repositories
{
    using ExAPI.Model;
    using ExAPI.Repository.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class ActionTypeRepository : IActionTypeRepository
    {
        /// <summary>
        /// Created in the constructor and used by all methods of this instance for its lifetime.
        /// </summary>
        private EmailXrayEntities db;

        public ActionTypeRepository()
        {
            db = new EmailXrayEntities();
        }

        public List<ActionTypeDomain> List
        {
            // Loads the whole ActionTypes table into memory, then converts each row.
            get { return db.ActionTypes.ToList().ConvertAll(new Converter<ActionType, ActionTypeDomain>(this.ToDomainModel)); }
        }

        public long Add(ActionTypeDomain actionType)
        {
            long r = -1;
            try
            {
                ActionType actionTypeEF = this.ToDataEntity(actionType);
                db.ActionTypes.Add(actionTypeEF);
                db.SaveChanges();
                // The key is read after SaveChanges because Entity Framework sets the generated
                // ActionTypeID on the entity then; any exception leaves the result at -1.
                r = actionTypeEF.ActionTypeID;
                return r;
            }
            catch (Exception)
            {
            }
            return r;
        }

        public bool Delete(ActionTypeDomain actionTypeDomain)
        {
            bool r = false;

            try
            {
                // A null argument throws here inside the try and so yields false, as does an ID
                // that matches no row.
                ActionType actionType = db.ActionTypes.Find(actionTypeDomain.ActionTypeID);
                if (actionType != null)
                {
                    db.ActionTypes.Remove(actionType);
                    r = (db.SaveChanges() != -1);
                }
            }
            catch (Exception)
            {

            }

            return r;
        }

        /// <summary>
        /// Only ActionTypeID filters: ID 3 yields a list of at most one type, while ID 0 or a null
        /// argument returns null, not an empty list.
        /// </summary>
        public List<ActionTypeDomain> GetBy(ActionTypeDomain actionTypeDomain)
        {
            List<ActionType> actionTypes = null;
            if (actionTypeDomain != null)
            {
                if (actionTypeDomain.ActionTypeID > 0)
                {
                    actionTypes = db.ActionTypes.Where(s => s.ActionTypeID == actionTypeDomain.ActionTypeID).ToList();
                }
                if (actionTypes != null)
                {
                    return actionTypes.ConvertAll(new Converter<ActionType, ActionTypeDomain>(this.ToDomainModel));
                }
                return null;
            }
            return null;
        }

        public ActionTypeDomain Get(ActionTypeDomain actionTypeDomain)
        {
            ActionType actionType = null;
            if (actionTypeDomain != null)
            {
                if (actionTypeDomain.ActionTypeID > 0)
                {
                    // Find serves an entity already tracked by the context before going to the
                    // database.
                    actionType = db.ActionTypes.Find(actionTypeDomain.ActionTypeID);
                }
                if (actionType != null)
                {
                    return ToDomainModel(actionType);
                }
                return null;
            }
            return null;
        }

        public bool Update(ActionTypeDomain actionTypeDomain)
        {
            bool r = false;
            try
            {
                ActionType actionType = db.ActionTypes.Find(actionTypeDomain.ActionTypeID);
                if (actionType != null)
                {
                    // Every property of the domain object whose name matches an entity value
                    // overwrites it, including DateAdded and UserAdded, with whatever the caller
                    // supplied.
                    db.Entry(actionType).CurrentValues.SetValues(actionTypeDomain);
                    r = (db.SaveChanges() != -1);
                }
            }
            catch (Exception)
            {

            }
            return r;
        }

        public ActionType ToDataEntity(ActionTypeDomain actionType)
        {
            return new ActionType()
            {
                ActionTypeID = actionType.ActionTypeID,
                Code = actionType.Code,
                DateAdded = actionType.DateAdded,
                DateUpdated = actionType.DateUpdated,
                DisplayName = actionType.DisplayName,
                UserAdded = actionType.UserAdded,
                UserUpdated = actionType.UserUpdated
            };
        }

        public ActionTypeDomain ToDomainModel(ActionType actionType)
        {
            return new ActionTypeDomain()
            {
                ActionTypeID = actionType.ActionTypeID,
                Code = actionType.Code,
                DateAdded = actionType.DateAdded,
                DateUpdated = actionType.DateUpdated,
                DisplayName = actionType.DisplayName,
                UserAdded = actionType.UserAdded,
                UserUpdated = actionType.UserUpdated
            };
        }
    }
}
