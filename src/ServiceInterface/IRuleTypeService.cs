/*
 * WCF contract for rule types. The five operations that take a RuleTypeDomain are WebInvoke, and
 * the tests call them by POSTing JSON; only the list is a WebGet. Add returns the new key as a
 * long.
 */
using ExAPI.Model;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace ExAPI.ServiceInterface
{
    [ServiceContract]
    public interface IRuleTypeService
    {
        [OperationContract]
        [WebInvoke]
        long RuleTypeAdd(RuleTypeDomain param);

        [OperationContract]
        [WebInvoke]
        RuleTypeDomain RuleTypeRetrieve(RuleTypeDomain param);

        [OperationContract]
        [WebInvoke]
        bool RuleTypeUpdate(RuleTypeDomain param);

        [OperationContract]
        [WebInvoke]
        bool RuleTypeDelete(RuleTypeDomain param);

        [OperationContract]
        [WebInvoke]
        List<RuleTypeDomain> RuleTypeGetBy(RuleTypeDomain param);

        [OperationContract]
        [WebGet]
        List<RuleTypeDomain> RuleTypeList();
    }
}
