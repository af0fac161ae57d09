/*
 * Email header repository: base CRUD plus a GetBy that returns a list of headers.
 */
using ExAPI.Model;
using System.Collections.Generic;

namespace ExAPI.Repository.Interfaces
{
    internal interface IEmailHeaderRepository : IBaseRepository<EmailHeaderDomain>
    {
        List<EmailHeaderDomain> GetBy(EmailHeaderDomain param);
    }
}
