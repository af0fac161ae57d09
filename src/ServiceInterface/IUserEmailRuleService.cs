/*
 * WCF contract for user email rules, all WebGet. Records are keyed by EmailRuleID. Add stores the
 * nested Rule and ActionGroup along with the link, and in the tests find filters by RuleID or by
 * UserID.
 */
using ExAPI.Model;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace ExAPI.ServiceInterface
{
    [ServiceContract]
    public interface IUserEmailRuleService
    {
        [OperationContract]
        [WebGet]
        long UserEmailRuleAdd(UserEmailRuleDomain param);

        [OperationContract]
        [WebGet]
        UserEmailRuleDomain UserEmailRuleRetrieve(UserEmailRuleDomain param);

        [OperationContract]
        [WebGet]
        bool UserEmailRuleUpdate(UserEmailRuleDomain param);

        [OperationContract]
        [WebGet]
        bool UserEmailRuleDelete(UserEmailRuleDomain param);

        [OperationContract]
        [WebGet]
        List<UserEmailRuleDomain> UserEmailRuleGetBy(UserEmailRuleDomain param);

        [OperationContract]
        [WebGet]
        List<UserEmailRuleDomain> UserEmailRuleList();
    }
}
