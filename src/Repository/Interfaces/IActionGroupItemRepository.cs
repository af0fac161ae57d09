/*
 * Action group item repository: base CRUD plus GetBy, which returns a list.
 */
using ExAPI.Model;
using System.Collections.Generic;

namespace ExAPI.Repository.Interfaces
{
    internal interface IActionGroupItemRepository : IBaseRepository<ActionGroupItemDomain>
    {
        List<ActionGroupItemDomain> GetBy(ActionGroupItemDomain param);
    }
}
