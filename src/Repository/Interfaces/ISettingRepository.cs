/*
 * Repository contract for SettingDomain, with every member inherited from IBaseRepository.
 */
using ExAPI.Model;

namespace ExAPI.Repository.Interfaces
{
    internal interface ISettingRepository : IBaseRepository<SettingDomain>
    {
    }
}
