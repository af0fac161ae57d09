/*
 * WCF contract for action types. Add, retrieve, update, delete and find take a posted
 * ActionTypeDomain and are WebInvoke; only the list is a WebGet. Retrieve returns null for a
 * deleted key, and Add returns the new key as a long.
 */
using ExAPI.Model;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace ExAPI.ServiceInterface
{
    [ServiceContract]
    public interface IActionTypeService
    {
        [OperationContract]
        [WebInvoke]
        long ActionTypeAdd(ActionTypeDomain param);

        [OperationContract]
        [WebInvoke]
        ActionTypeDomain ActionTypeRetrieve(ActionTypeDomain param);

        [OperationContract]
        [WebInvoke]
        bool ActionTypeUpdate(ActionTypeDomain param);

        [OperationContract]
        [WebInvoke]
        bool ActionTypeDelete(ActionTypeDomain param);

        [OperationContract]
        [WebInvoke]
        List<ActionTypeDomain> ActionTypeGetBy(ActionTypeDomain param);

        [OperationContract]
        [WebGet]
        List<ActionTypeDomain> ActionTypeList();
    }
}
