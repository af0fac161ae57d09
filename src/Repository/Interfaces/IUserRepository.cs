/*
 * User repository: base CRUD plus Login returning an int, and Reset and ChangePwd returning bool.
 */
using ExAPI.Model;

namespace ExAPI.Repository.Interfaces
{
    internal interface IUserRepository : IBaseRepository<UserDomain>
    {
        int Login(UserDomain param);
        bool Reset(UserDomain param);
        bool ChangePwd(UserDomain param);
    }
}
