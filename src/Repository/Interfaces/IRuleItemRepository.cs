/*
 * Rule item repository: base CRUD plus a list-returning GetBy.
 */
using ExAPI.Model;
using System.Collections.Generic;

namespace ExAPI.Repository.Interfaces
{
    internal interface IRuleItemRepository : IBaseRepository<RuleItemDomain>
    {
        List<RuleItemDomain> GetBy(RuleItemDomain param);
    }
}
