/*
 * Action group repository adding a list-returning GetBy to base CRUD.
 */
using ExAPI.Model;
using System.Collections.Generic;

namespace ExAPI.Repository.Interfaces
{
    internal interface IActionGroupRepository : IBaseRepository<ActionGroupDomain>
    {
        List<ActionGroupDomain> GetBy(ActionGroupDomain param);
    }
 
}
