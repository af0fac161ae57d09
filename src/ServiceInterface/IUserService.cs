/*
 * WCF contract for users, all WebGet with the user passed in the query. Besides add, retrieve,
 * update, delete and list, it offers login, which returns an int, plus reset and password change.
 * The tests retrieve a user by EmailAddress alone.
 */
using ExAPI.Model;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace ExAPI.ServiceInterface
{
    [ServiceContract]
    public interface IUserService
    {
        [OperationContract]
        [WebGet]
        long UserAdd(UserDomain param);

        [OperationContract]
        [WebGet]
        UserDomain UserRetrieve(UserDomain param);

        [OperationContract]
        [WebGet]
        bool UserUpdate(UserDomain param);

        [OperationContract]
        [WebGet]
        bool UserDelete(UserDomain param);

        [OperationContract]
        [WebGet]
        List<UserDomain> UserList();

        [OperationContract]
        [WebGet]
        int UserLogin(UserDomain param);

        [OperationContract]
        [WebGet]
        bool UserReset(UserDomain param);

        [OperationContract]
        [WebGet]
        bool UserChangePwd(UserDomain param);
    }
}
