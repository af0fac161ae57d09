/*
 * Email repository: base CRUD plus GetBy, both typed on Model.EmailDomain.
 */
using ExAPI.Model;
using System.Collections.Generic;

namespace ExAPI.Repository.Interfaces
{
    internal interface IEmailRepository : IBaseRepository<Model.EmailDomain>
    {
        List<Model.EmailDomain> GetBy(Model.EmailDomain param);
    }
}
