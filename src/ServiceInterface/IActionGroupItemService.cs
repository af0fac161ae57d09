/*
 * WCF contract for action group items. The five operations that take an item are WebInvoke, and
 * the tests POST the item to them as JSON; only the list is a plain WebGet. Add returns the new
 * key as a long, and retrieve gives null once the item is deleted.
 */
using ExAPI.Model;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace ExAPI.ServiceInterface
{
    [ServiceContract]
    public interface IActionGroupItemService
    {
        [OperationContract]
        [WebInvoke]
        long ActionGroupItemAdd(ActionGroupItemDomain param);

        [OperationContract]
        [WebInvoke]
        ActionGroupItemDomain ActionGroupItemRetrieve(ActionGroupItemDomain param);

        [OperationContract]
        [WebInvoke]
        bool ActionGroupItemUpdate(ActionGroupItemDomain param);

        [OperationContract]
        [WebInvoke]
        bool ActionGroupItemDelete(ActionGroupItemDomain param);

        [OperationContract]
        [WebInvoke]
        List<ActionGroupItemDomain> ActionGroupItemGetBy(ActionGroupItemDomain param);

        [OperationContract]
        [WebGet]
        List<ActionGroupItemDomain> ActionGroupItemList();
    }
}
