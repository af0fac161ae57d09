/*
 * Rule repository: base CRUD plus a list-returning GetBy.
 */
using ExAPI.Model;
using System.Collections.Generic;

namespace ExAPI.Repository.Interfaces
{
    internal interface IRuleRepository : IBaseRepository<RuleDomain>
    {
        List<RuleDomain> GetBy(RuleDomain param);
    }
}
