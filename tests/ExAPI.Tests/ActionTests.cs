/*
 * Exercises the action type, action group and action group item operations end to end over HTTP
 * through the shared ServiceFixture. Type and item calls are POSTed with JSON bodies, while group
 * calls go as GET with JSON in the query, matching each contract's attributes. Each test adds its
 * own rows, reads them back, updates one, finds and lists it, then deletes one and expects
 * retrieve to yield null. The database is shared across the collection, so checks use Contains or
 * counts taken just before.
 */
using ExAPI.Model;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ExAPI.Tests
{
    /// <summary>
    /// Joins the service collection, so one host and one database serve every class in it, and
    /// these tests do not run in parallel with the others.
    /// </summary>
    [Collection("service")]
    public class ActionTests
    {
        private readonly ServiceFixture svc;

        public ActionTests(ServiceFixture svc)
        {
            this.svc = svc;
        }

        [Fact]
        public void ActionTypesArePostedRetrievedUpdatedFoundListedAndDeleted()
        {
            // ActionTypeID is an int while Add returns a long, hence the cast; the key object
            // carries only the ID.
            var mail = new ActionTypeDomain { ActionTypeID = (int)svc.Post<long>("ActionType/ActionTypeAdd", new ActionTypeDomain { Code = "MAIL", DisplayName = "Mail" }) };
            var sms = new ActionTypeDomain { ActionTypeID = (int)svc.Post<long>("ActionType/ActionTypeAdd", new ActionTypeDomain { Code = "SMS" }) };
            var stored = svc.Post<ActionTypeDomain>("ActionType/ActionTypeRetrieve", mail);
            Assert.Equal("MAIL", stored.Code);

            stored.DisplayName = "E-mail";
            Assert.True(svc.Post<bool>("ActionType/ActionTypeUpdate", stored));
            // GetBy with the key-only object must match exactly one type, the one just updated.
            Assert.Equal("E-mail", Assert.Single(svc.Post<List<ActionTypeDomain>>("ActionType/ActionTypeGetBy", mail)).DisplayName);
            Assert.Contains(svc.Get<List<ActionTypeDomain>>("ActionType/ActionTypeList"), t => t.ActionTypeID == sms.ActionTypeID);

            Assert.True(svc.Post<bool>("ActionType/ActionTypeDelete", sms));
            // A deleted key retrieves as null rather than raising an error.
            Assert.Null(svc.Post<ActionTypeDomain>("ActionType/ActionTypeRetrieve", sms));
        }

        [Fact]
        public void ActionGroupsAreStoredWithTheirItemsAndTheirTypes()
        {
            var group = new ActionGroupDomain { UserID = 9, Name = "Alert" };
            // ActionGroupItems is already a usable collection on a new group. Each item brings a
            // new type given only by Code, and Add stores the group, its items and their types
            // together.
            group.ActionGroupItems.Add(new ActionGroupItemDomain { Value = "me@mail.test", ActionType = new ActionTypeDomain { Code = "MAIL" } });
            group.ActionGroupItems.Add(new ActionGroupItemDomain { Value = "555", ActionType = new ActionTypeDomain { Code = "SMS" } });
            var key = new ActionGroupDomain { ActionGroupID = (int)svc.Get<long>("ActionGroup/ActionGroupAdd", group) };
            var stored = svc.Get<ActionGroupDomain>("ActionGroup/ActionGroupRetrieve", key);
            // Codes are sorted before comparing, so the check does not depend on the order of the
            // items.
            Assert.Equal(new[] { "MAIL", "SMS" }, stored.ActionGroupItems.Select(i => i.ActionType.Code).OrderBy(c => c));

            stored.Name = "Alarm";
            Assert.True(svc.Get<bool>("ActionGroup/ActionGroupUpdate", stored));
            Assert.Equal("Alarm", Assert.Single(svc.Get<List<ActionGroupDomain>>("ActionGroup/ActionGroupGetBy", key)).Name);
            // Contains is used so that any other group with the same UserID does not fail the
            // check.
            Assert.Contains(svc.Get<List<ActionGroupDomain>>("ActionGroup/ActionGroupGetBy", new ActionGroupDomain { UserID = 9 }), g => g.ActionGroupID == key.ActionGroupID);
            Assert.Contains(svc.Get<List<ActionGroupDomain>>("ActionGroup/ActionGroupList"), g => g.ActionGroupID == key.ActionGroupID);

            // A group without items is the one that gets deleted.
            var bare = new ActionGroupDomain { ActionGroupID = (int)svc.Get<long>("ActionGroup/ActionGroupAdd", new ActionGroupDomain { Name = "Bare" }) };
            Assert.True(svc.Get<bool>("ActionGroup/ActionGroupDelete", bare));
            Assert.Null(svc.Get<ActionGroupDomain>("ActionGroup/ActionGroupRetrieve", bare));
        }

        [Fact]
        public void ActionGroupItemsArePostedRetrievedUpdatedFoundListedAndDeleted()
        {
            int groupId = (int)svc.Get<long>("ActionGroup/ActionGroupAdd", new ActionGroupDomain { Name = "Items" });
            var mail = new ActionGroupItemDomain { ActionGroupItemID = (int)svc.Post<long>("ActionGroupItem/ActionGroupItemAdd", new ActionGroupItemDomain { ActionGroupID = groupId, Value = "me@mail.test", ActionType = new ActionTypeDomain { Code = "MAIL" } }) };
            var sms = new ActionGroupItemDomain { ActionGroupItemID = (int)svc.Post<long>("ActionGroupItem/ActionGroupItemAdd", new ActionGroupItemDomain { ActionGroupID = groupId, Value = "555", ActionType = new ActionTypeDomain { Code = "SMS" } }) };
            // Counts the types before re-adding an item with an existing type; for example, 5
            // before must still be 5 after.
            int types = svc.Get<List<ActionTypeDomain>>("ActionType/ActionTypeList").Count;
            // The ActionType taken from a retrieved item carries its ActionTypeID, so adding with
            // it should link to that row instead of inserting a new type.
            var sameType = new ActionGroupItemDomain { ActionGroupID = groupId, Value = "555", ActionType = svc.Post<ActionGroupItemDomain>("ActionGroupItem/ActionGroupItemRetrieve", sms).ActionType };
            var again = new ActionGroupItemDomain { ActionGroupItemID = (int)svc.Post<long>("ActionGroupItem/ActionGroupItemAdd", sameType) };
            Assert.Equal(sameType.ActionType.ActionTypeID, svc.Post<ActionGroupItemDomain>("ActionGroupItem/ActionGroupItemRetrieve", again).ActionTypeID);
            Assert.Equal(types, svc.Get<List<ActionTypeDomain>>("ActionType/ActionTypeList").Count);
            var stored = svc.Post<ActionGroupItemDomain>("ActionGroupItem/ActionGroupItemRetrieve", mail);
            Assert.Equal("me@mail.test", stored.Value);
            Assert.Equal("MAIL", stored.ActionType.Code);

            stored.Value = "you@mail.test";
            Assert.True(svc.Post<bool>("ActionGroupItem/ActionGroupItemUpdate", stored));
            Assert.Equal("you@mail.test", Assert.Single(svc.Post<List<ActionGroupItemDomain>>("ActionGroupItem/ActionGroupItemGetBy", mail)).Value);
            Assert.Contains(svc.Get<List<ActionGroupItemDomain>>("ActionGroupItem/ActionGroupItemList"), i => i.ActionGroupItemID == sms.ActionGroupItemID);

            Assert.True(svc.Post<bool>("ActionGroupItem/ActionGroupItemDelete", sms));
            Assert.Null(svc.Post<ActionGroupItemDomain>("ActionGroupItem/ActionGroupItemRetrieve", sms));
        }
    }
}
