/*
 * User email rule repository: base CRUD plus a list-returning GetBy.
 */
using ExAPI.Model;
using System.Collections.Generic;

namespace ExAPI.Repository.Interfaces
{
    internal interface IUserEmailRuleRepository : IBaseRepository<UserEmailRuleDomain>
    {
        List<UserEmailRuleDomain> GetBy(UserEmailRuleDomain param);
    }
}
