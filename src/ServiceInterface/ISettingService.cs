/*
 * WCF contract for settings, all WebGet and with no find operation. The tests expect update to
 * change the first listed row, whatever SettingID the passed setting carries.
 */
using ExAPI.Model;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace ExAPI.ServiceInterface
{
    [ServiceContract]
    public interface ISettingService
    {
        [OperationContract]
        [WebGet]
        long SettingAdd(SettingDomain param);

        [OperationContract]
        [WebGet]
        SettingDomain SettingRetrieve(SettingDomain param);

        [OperationContract]
        [WebGet]
        bool SettingUpdate(SettingDomain param);

        [OperationContract]
        [WebGet]
        bool SettingDelete(SettingDomain param);

        [OperationContract]
        [WebGet]
        List<SettingDomain> SettingList();
    }
}
