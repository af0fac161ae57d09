/*
 * WCF contract for email headers, all WebGet with the header passed in the query. The key is a
 * long EmailHeaderID. The tests expect Add to reuse a sender passed with its EmailID, and the list
 * to hold one header per sender.
 */
using ExAPI.Model;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace ExAPI.ServiceInterface
{
    [ServiceContract]
    public interface IEmailHeaderService
    {
        [OperationContract]
        [WebGet]
        long EmailHeaderAdd(EmailHeaderDomain param);

        [OperationContract]
        [WebGet]
        EmailHeaderDomain EmailHeaderRetrieve(EmailHeaderDomain param);

        [OperationContract]
        [WebGet]
        bool EmailHeaderUpdate(EmailHeaderDomain param);

        [OperationContract]
        [WebGet]
        bool EmailHeaderDelete(EmailHeaderDomain param);

        [OperationContract]
        [WebGet]
        List<EmailHeaderDomain> EmailHeaderGetBy(EmailHeaderDomain param);

        [OperationContract]
        [WebGet]
        List<EmailHeaderDomain> EmailHeaderList();
    }
}
