/*
 * WCF contract for stored email addresses, all WebGet operations that take an EmailDomain in the
 * query string. Add returns the new EmailID as a long, retrieve returns null after a delete, and
 * find returns a list.
 */
using ExAPI.Model;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace ExAPI.ServiceInterface
{
    [ServiceContract]
    public interface IEmailService
    {
        [OperationContract]
        [WebGet]
        long EmailAdd(EmailDomain param);

        [OperationContract]
        [WebGet]
        EmailDomain EmailRetrieve(EmailDomain param);

        [OperationContract]
        [WebGet]
        bool EmailUpdate(EmailDomain param);

        [OperationContract]
        [WebGet]
        bool EmailDelete(EmailDomain param);

        [OperationContract]
        [WebGet]
        List<EmailDomain> EmailGetBy(EmailDomain param);

        [OperationContract]
        [WebGet]
        List<EmailDomain> EmailList();
    }
}
