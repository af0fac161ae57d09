/*
 * WCF contract for rules, all WebGet. Add stores the rule together with its RuleItems and their
 * types. In the tests, find accepts either a key or a UserID filter, and delete takes a rule by
 * its RuleID.
 */
using ExAPI.Model;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace ExAPI.ServiceInterface
{
    [ServiceContract]
    public interface IRuleService
    {
        [OperationContract]
        [WebGet]
        long RuleAdd(RuleDomain param);

        [OperationContract]
        [WebGet]
        RuleDomain RuleRetrieve(RuleDomain param);

        [OperationContract]
        [WebGet]
        bool RuleUpdate(RuleDomain param);

        [OperationContract]
        [WebGet]
        bool RuleDelete(RuleDomain param);

        [OperationContract]
        [WebGet]
        List<RuleDomain> RuleGetBy(RuleDomain param);

        [OperationContract]
        [WebGet]
        List<RuleDomain> RuleList();
    }
}
