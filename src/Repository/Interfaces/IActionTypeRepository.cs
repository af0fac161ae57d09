/*
 * Action type repository adding a list-returning GetBy to base CRUD.
 */
using ExAPI.Model;
using System.Collections.Generic;

namespace ExAPI.Repository.Interfaces
{
    internal interface IActionTypeRepository : IBaseRepository<ActionTypeDomain>
    {
        List<ActionTypeDomain> GetBy(ActionTypeDomain param);
    }
}
