/*
 * Offers create, read, update, delete and list operations for eleven record kinds by passing each
 * call straight to a matching repository. Every method builds a new repository, makes exactly one
 * call with the caller's model object and returns that result unchanged. The class has no fields,
 * so it keeps nothing between calls and needs no call order between operations. No method here
 * inspects its argument or result, so any checking, lookup or storage happens inside the
 * repositories.
 */
using ExAPI.Model;
using ExAPI.Repository.Repositories;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace ExAPI
{
    /// <summary>
    /// Implements eleven service interfaces in one class, with one region per interface. Any
    /// operation added to one of those interfaces needs a matching forwarding method here.
    /// </summary>
    public class MainService
        : ExAPI.ServiceInterface.IUserService
        , ExAPI.ServiceInterface.IEmailService
        , ExAPI.ServiceInterface.IEmailHeaderService
        , ExAPI.ServiceInterface.ISettingService
        , ExAPI.ServiceInterface.IRuleService
        , ExAPI.ServiceInterface.IRuleItemService
        , ExAPI.ServiceInterface.IRuleTypeService
        , ExAPI.ServiceInterface.IUserEmailRuleService
        , ExAPI.ServiceInterface.IActionGroupService
        , ExAPI.ServiceInterface.IActionGroupItemService
        , ExAPI.ServiceInterface.IActionTypeService
    {

        #region User

        /// <summary>
        /// Hands the new user model to a fresh UserRepository and returns its long result as is.
        /// There are no checks here, so a null param reaches the repository untouched.
        /// </summary>
        public long UserAdd(UserDomain param)
        {
            var repo = new UserRepository();
            return repo.Add(param);
        }

        /// <summary>
        /// Retrieve takes a whole model object as its lookup input rather than a bare id, so the
        /// caller must set whichever fields Get keys on. Whatever Get returns, including on a miss,
        /// comes back unchanged.
        /// </summary>
        public UserDomain UserRetrieve(UserDomain param)
        {
            var repo = new UserRepository();
            return repo.Get(param);
        }

        /// <summary>
        /// Returns the bool from Update directly, so callers see the repository's own success flag
        /// with no extra error handling in between.
        /// </summary>
        public bool UserUpdate(UserDomain param)
        {
            var repo = new UserRepository();
            return repo.Update(param);
        }

        public bool UserDelete(UserDomain param)
        {
            var repo = new UserRepository();
            return repo.Delete(param);
        }

        /// <summary>
        /// Reads List as a property on a repository made just for this read. The service caches
        /// nothing, so each call reads it afresh from a new instance.
        /// </summary>
        public List<UserDomain> UserList()
        {
            var repo = new UserRepository();
            return repo.List;
        }

        /// <summary>
        /// Unlike the other user operations, login yields an int. It is forwarded without being
        /// interpreted, so UserRepository.Login alone defines what the value means.
        /// </summary>
        public int UserLogin(UserDomain param)
        {
            var repo = new UserRepository();
            return repo.Login(param);
        }

        /// <summary>
        /// Reset and ChangePwd take the same UserDomain shape as the CRUD methods, and
        /// UserRepository decides which of its fields they read.
        /// </summary>
        public bool UserReset(UserDomain param)
        {
            var repo = new UserRepository();
            return repo.Reset(param);
        }

        /// <summary>
        /// The model goes through unchanged and the repository's bool comes back as is, so any
        /// password handling happens inside ChangePwd.
        /// </summary>
        public bool UserChangePwd(UserDomain param)
        {
            var repo = new UserRepository();
            return repo.ChangePwd(param);
        }

        #endregion

        #region Email

        /// <summary>
        /// Email operations forward to EmailRepository in the same way. ExAPI.Repository, which
        /// also declares an EmailDomain entity, is not imported here, so that entity is not the
        /// type used in these signatures.
        /// </summary>
        public long EmailAdd(EmailDomain param)
        {
            var repo = new EmailRepository();
            return repo.Add(param);
        }

        public EmailDomain EmailRetrieve(EmailDomain param)
        {
            var repo = new EmailRepository();
            return repo.Get(param);
        }

        public bool EmailUpdate(EmailDomain param)
        {
            var repo = new EmailRepository();
            return repo.Update(param);
        }

        public bool EmailDelete(EmailDomain param)
        {
            var repo = new EmailRepository();
            return repo.Delete(param);
        }

        /// <summary>
        /// GetBy differs from Retrieve by returning a list. The param serves as a filter object
        /// whose meaning EmailRepository.GetBy sets, and the list is returned exactly as the
        /// repository built it.
        /// </summary>
        public List<EmailDomain> EmailGetBy(EmailDomain param)
        {
            var repo = new EmailRepository();
            return repo.GetBy(param);
        }

        public List<EmailDomain> EmailList()
        {
            var repo = new EmailRepository();
            return repo.List;
        }

        #endregion

        #region EmailHeader

        /// <summary>
        /// Email header calls go to EmailHeaderRepository, with one new repository per call.
        /// </summary>
        public long EmailHeaderAdd(EmailHeaderDomain param)
        {
            var repo = new EmailHeaderRepository();
            return repo.Add(param);
        }

        public EmailHeaderDomain EmailHeaderRetrieve(EmailHeaderDomain param)
        {
            var repo = new EmailHeaderRepository();
            return repo.Get(param);
        }

        public bool EmailHeaderUpdate(EmailHeaderDomain param)
        {
            var repo = new EmailHeaderRepository();
            return repo.Update(param);
        }

        public bool EmailHeaderDelete(EmailHeaderDomain param)
        {
            var repo = new EmailHeaderRepository();
            return repo.Delete(param);
        }

        /// <summary>
        /// Filtered header lookup; the resulting list is handed back with no copying or sorting.
        /// </summary>
        public List<EmailHeaderDomain> EmailHeaderGetBy(EmailHeaderDomain param)
        {
            var repo = new EmailHeaderRepository();
            return repo.GetBy(param);
        }

        public List<EmailHeaderDomain> EmailHeaderList()
        {
            var repo = new EmailHeaderRepository();
            return repo.List;
        }

        #endregion

        #region Setting

        /// <summary>
        /// Settings offer Add, Retrieve, Update, Delete and List but no GetBy. Through this class,
        /// filtering settings therefore means reading SettingList and filtering on the caller's
        /// side.
        /// </summary>
        public long SettingAdd(SettingDomain param)
        {
            var repo = new SettingRepository();
            return repo.Add(param);
        }

        public SettingDomain SettingRetrieve(SettingDomain param)
        {
            var repo = new SettingRepository();
            return repo.Get(param);
        }

        public bool SettingUpdate(SettingDomain param)
        {
            var repo = new SettingRepository();
            return repo.Update(param);
        }

        public bool SettingDelete(SettingDomain param)
        {
            var repo = new SettingRepository();
            return repo.Delete(param);
        }

        public List<SettingDomain> SettingList()
        {
            var repo = new SettingRepository();
            return repo.List;
        }

        #endregion

        #region Rule

        /// <summary>
        /// Rule operations, like every region below, use the full six-method set of Add, Retrieve,
        /// Update, Delete, GetBy and List, each on its own new repository.
        /// </summary>
        public long RuleAdd(RuleDomain param)
        {
            var repo = new RuleRepository();
            return repo.Add(param);
        }

        public RuleDomain RuleRetrieve(RuleDomain param)
        {
            var repo = new RuleRepository();
            return repo.Get(param);
        }

        public bool RuleUpdate(RuleDomain param)
        {
            var repo = new RuleRepository();
            return repo.Update(param);
        }

        /// <summary>
        /// Passes on the repository's bool. RuleRepository decides whether deleting a rule also
        /// affects the rule items or user-email rules that refer to it.
        /// </summary>
        public bool RuleDelete(RuleDomain param)
        {
            var repo = new RuleRepository();
            return repo.Delete(param);
        }

        public List<RuleDomain> RuleGetBy(RuleDomain param)
        {
            var repo = new RuleRepository();
            return repo.GetBy(param);
        }

        public List<RuleDomain> RuleList()
        {
            var repo = new RuleRepository();
            return repo.List;
        }

        #endregion

        #region RuleType

        /// <summary>
        /// Rule types go through RuleTypeRepository under the same pass-through contract.
        /// </summary>
        public long RuleTypeAdd(RuleTypeDomain param)
        {
            var repo = new RuleTypeRepository();
            return repo.Add(param);
        }

        public RuleTypeDomain RuleTypeRetrieve(RuleTypeDomain param)
        {
            var repo = new RuleTypeRepository();
            return repo.Get(param);
        }

        public bool RuleTypeUpdate(RuleTypeDomain param)
        {
            var repo = new RuleTypeRepository();
            return repo.Update(param);
        }

        public bool RuleTypeDelete(RuleTypeDomain param)
        {
            var repo = new RuleTypeRepository();
            return repo.Delete(param);
        }

        public List<RuleTypeDomain> RuleTypeGetBy(RuleTypeDomain param)
        {
            var repo = new RuleTypeRepository();
            return repo.GetBy(param);
        }

        public List<RuleTypeDomain> RuleTypeList()
        {
            var repo = new RuleTypeRepository();
            return repo.List;
        }

        #endregion

        #region RuleItem

        /// <summary>
        /// Rule items go to RuleItemRepository. The model is forwarded without any check of its
        /// link to a rule.
        /// </summary>
        public long RuleItemAdd(RuleItemDomain param)
        {
            var repo = new RuleItemRepository();
            return repo.Add(param);
        }

        public RuleItemDomain RuleItemRetrieve(RuleItemDomain param)
        {
            var repo = new RuleItemRepository();
            return repo.Get(param);
        }

        public bool RuleItemUpdate(RuleItemDomain param)
        {
            var repo = new RuleItemRepository();
            return repo.Update(param);
        }

        public bool RuleItemDelete(RuleItemDomain param)
        {
            var repo = new RuleItemRepository();
            return repo.Delete(param);
        }

        public List<RuleItemDomain> RuleItemGetBy(RuleItemDomain param)
        {
            var repo = new RuleItemRepository();
            return repo.GetBy(param);
        }

        public List<RuleItemDomain> RuleItemList()
        {
            var repo = new RuleItemRepository();
            return repo.List;
        }

        #endregion

        #region UserEmailRule

        /// <summary>
        /// User-email rule records go to UserEmailRuleRepository. These are the records that the
        /// Rule and ActionGroup entities collect in their UserEmailRules collections.
        /// </summary>
        public long UserEmailRuleAdd(UserEmailRuleDomain param)
        {
            var repo = new UserEmailRuleRepository();
            return repo.Add(param);
        }

        public UserEmailRuleDomain UserEmailRuleRetrieve(UserEmailRuleDomain param)
        {
            var repo = new UserEmailRuleRepository();
            return repo.Get(param);
        }

        public bool UserEmailRuleUpdate(UserEmailRuleDomain param)
        {
            var repo = new UserEmailRuleRepository();
            return repo.Update(param);
        }

        public bool UserEmailRuleDelete(UserEmailRuleDomain param)
        {
            var repo = new UserEmailRuleRepository();
            return repo.Delete(param);
        }

        public List<UserEmailRuleDomain> UserEmailRuleGetBy(UserEmailRuleDomain param)
        {
            var repo = new UserEmailRuleRepository();
            return repo.GetBy(param);
        }

        public List<UserEmailRuleDomain> UserEmailRuleList()
        {
            var repo = new UserEmailRuleRepository();
            return repo.List;
        }

        #endregion

        #region ActionGroup

        /// <summary>
        /// Action groups go through ActionGroupRepository. Their items are never touched here and
        /// are handled only through the ActionGroupItem methods below.
        /// </summary>
        public long ActionGroupAdd(ActionGroupDomain param)
        {
            var repo = new ActionGroupRepository();
            return repo.Add(param);
        }

        public ActionGroupDomain ActionGroupRetrieve(ActionGroupDomain param)
        {
            var repo = new ActionGroupRepository();
            return repo.Get(param);
        }

        public bool ActionGroupUpdate(ActionGroupDomain param)
        {
            var repo = new ActionGroupRepository();
            return repo.Update(param);
        }

        public bool ActionGroupDelete(ActionGroupDomain param)
        {
            var repo = new ActionGroupRepository();
            return repo.Delete(param);
        }

        public List<ActionGroupDomain> ActionGroupGetBy(ActionGroupDomain param)
        {
            var repo = new ActionGroupRepository();
            return repo.GetBy(param);
        }

        public List<ActionGroupDomain> ActionGroupList()
        {
            var repo = new ActionGroupRepository();
            return repo.List;
        }

        #endregion

        #region ActionGroupItem

        /// <summary>
        /// Action group item calls go to ActionGroupItemRepository, with no call made on the owning
        /// group.
        /// </summary>
        public long ActionGroupItemAdd(ActionGroupItemDomain param)
        {
            var repo = new ActionGroupItemRepository();
            return repo.Add(param);
        }

        public ActionGroupItemDomain ActionGroupItemRetrieve(ActionGroupItemDomain param)
        {
            var repo = new ActionGroupItemRepository();
            return repo.Get(param);
        }

        public bool ActionGroupItemUpdate(ActionGroupItemDomain param)
        {
            var repo = new ActionGroupItemRepository();
            return repo.Update(param);
        }

        public bool ActionGroupItemDelete(ActionGroupItemDomain param)
        {
            var repo = new ActionGroupItemRepository();
            return repo.Delete(param);
        }

        public List<ActionGroupItemDomain> ActionGroupItemGetBy(ActionGroupItemDomain param)
        {
            var repo = new ActionGroupItemRepository();
            return repo.GetBy(param);
        }

        public List<ActionGroupItemDomain> ActionGroupItemList()
        {
            var repo = new ActionGroupItemRepository();
            return repo.List;
        }

        #endregion

        #region ActionType

        /// <summary>
        /// Action types go through ActionTypeRepository with the same six-method pattern as the
        /// other full regions.
        /// </summary>
        public long ActionTypeAdd(ActionTypeDomain param)
        {
            var repo = new ActionTypeRepository();
            return repo.Add(param);
        }

        public ActionTypeDomain ActionTypeRetrieve(ActionTypeDomain param)
        {
            var repo = new ActionTypeRepository();
            return repo.Get(param);
        }

        public bool ActionTypeUpdate(ActionTypeDomain param)
        {
            var repo = new ActionTypeRepository();
            return repo.Update(param);
        }

        public bool ActionTypeDelete(ActionTypeDomain param)
        {
            var repo = new ActionTypeRepository();
            return repo.Delete(param);
        }

        public List<ActionTypeDomain> ActionTypeGetBy(ActionTypeDomain param)
        {
            var repo = new ActionTypeRepository();
            return repo.GetBy(param);
        }

        /// <summary>
        /// Last of the list reads; like the others, it returns the List property of a new
        /// repository instance.
        /// </summary>
        public List<ActionTypeDomain> ActionTypeList()
        {
            var repo = new ActionTypeRepository();
            return repo.List;
        }

        #endregion
    }
}
