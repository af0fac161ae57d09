/*
 * WCF contract for action groups, with every operation a WebGet. Callers pass the group in the
 * query string, and the tests send it as JSON in a param argument. Add stores the group's
 * ActionGroupItems and their types along with it.
 */
using ExAPI.Model;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace ExAPI.ServiceInterface
{
    [ServiceContract]
    public interface IActionGroupService
    {
        [OperationContract]
        [WebGet]
        long ActionGroupAdd(ActionGroupDomain param);

        [OperationContract]
        [WebGet]
        ActionGroupDomain ActionGroupRetrieve(ActionGroupDomain param);

        [OperationContract]
        [WebGet]
        bool ActionGroupUpdate(ActionGroupDomain param);

        [OperationContract]
        [WebGet]
        bool ActionGroupDelete(ActionGroupDomain param);

        [OperationContract]
        [WebGet]
        List<ActionGroupDomain> ActionGroupGetBy(ActionGroupDomain param);

        [OperationContract]
        [WebGet]
        List<ActionGroupDomain> ActionGroupList();
    }
}
