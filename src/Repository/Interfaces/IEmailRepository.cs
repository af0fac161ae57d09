using ExAPI.Model;
using System.Collections.Generic;

namespace ExAPI.Repository.Interfaces
{
    internal interface IEmailRepository : IBaseRepository<EmailDomain>
    {
        List<EmailDomain> GetBy(EmailDomain param);
    }
}
