/*
 * WCF contract for rule items, every operation a WebGet with the item in the query. Items are
 * keyed by RuleItemID. In the tests, an item whose RuleType already carries an ID is linked to
 * that type instead of adding a new one.
 */
using ExAPI.Model;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace ExAPI.ServiceInterface
{
    [ServiceContract]
    public interface IRuleItemService
    {
        [OperationContract]
        [WebGet]
        long RuleItemAdd(RuleItemDomain param);

        [OperationContract]
        [WebGet]
        RuleItemDomain RuleItemRetrieve(RuleItemDomain param);

        [OperationContract]
        [WebGet]
        bool RuleItemUpdate(RuleItemDomain param);

        [OperationContract]
        [WebGet]
        bool RuleItemDelete(RuleItemDomain param);

        [OperationContract]
        [WebGet]
        List<RuleItemDomain> RuleItemGetBy(RuleItemDomain param);

        [OperationContract]
        [WebGet]
        List<RuleItemDomain> RuleItemList();
    }
}
