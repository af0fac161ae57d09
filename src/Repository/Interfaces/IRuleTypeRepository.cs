/*
 * Rule type repository: base CRUD plus a list-returning GetBy.
 */
using ExAPI.Model;
using System.Collections.Generic;

namespace ExAPI.Repository.Interfaces
{
    internal interface IRuleTypeRepository : IBaseRepository<RuleTypeDomain>
    {
        List<RuleTypeDomain> GetBy(RuleTypeDomain param);
    }
}
