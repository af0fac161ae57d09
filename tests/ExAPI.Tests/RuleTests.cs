/*
 * Drives rule types, rules, rule items and user email rules through the shared service. Rule type
 * calls other than the list POST JSON bodies, and the rest use GET with JSON in the query. Rules
 * and user email rules are added with nested children. The tests check that the children come
 * back, that a type given with its ID is reused, and that delete acts only on the record's own
 * key.
 */
using ExAPI.Model;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ExAPI.Tests
{
    [Collection("service")]
    public class RuleTests
    {
        private readonly ServiceFixture svc;

        public RuleTests(ServiceFixture svc)
        {
            this.svc = svc;
        }

        [Fact]
        public void RuleTypesArePostedRetrievedUpdatedFoundListedAndDeleted()
        {
            // RuleTypeID is an int, so the long returned by Add is narrowed; only the key is kept
            // for the later calls.
            var from = new RuleTypeDomain { RuleTypeID = (int)svc.Post<long>("RuleType/RuleTypeAdd", new RuleTypeDomain { Code = "FROM", DisplayName = "Sender" }) };
            var to = new RuleTypeDomain { RuleTypeID = (int)svc.Post<long>("RuleType/RuleTypeAdd", new RuleTypeDomain { Code = "TO" }) };
            var stored = svc.Post<RuleTypeDomain>("RuleType/RuleTypeRetrieve", from);
            Assert.Equal("FROM", stored.Code);

            stored.DisplayName = "From";
            Assert.True(svc.Post<bool>("RuleType/RuleTypeUpdate", stored));
            Assert.Equal("From", Assert.Single(svc.Post<List<RuleTypeDomain>>("RuleType/RuleTypeGetBy", from)).DisplayName);
            Assert.Contains(svc.Get<List<RuleTypeDomain>>("RuleType/RuleTypeList"), t => t.RuleTypeID == to.RuleTypeID);

            Assert.True(svc.Post<bool>("RuleType/RuleTypeDelete", to));
            // The deleted type retrieves as null.
            Assert.Null(svc.Post<RuleTypeDomain>("RuleType/RuleTypeRetrieve", to));
        }

        [Fact]
        public void RulesAreStoredWithTheirItemsAndTheirTypes()
        {
            var rule = new RuleDomain { UserID = 5, Name = "Boss" };
            // Each item names a new type by Code only, and Sequence fixes the order used by the
            // check below.
            rule.RuleItems.Add(new RuleItemDomain { Sequence = 1, Condition = "boss@corp.test", RuleType = new RuleTypeDomain { Code = "FROM" } });
            rule.RuleItems.Add(new RuleItemDomain { Sequence = 2, Condition = "urgent", LogicalOperator = "AND", RuleType = new RuleTypeDomain { Code = "SUBJECT" } });
            var key = new RuleDomain { RuleID = (int)svc.Get<long>("Rule/RuleAdd", rule) };
            var stored = svc.Get<RuleDomain>("Rule/RuleRetrieve", key);
            // Sorted by Sequence, the stored items must read FROM and then SUBJECT.
            Assert.Equal(new[] { "FROM", "SUBJECT" }, stored.RuleItems.OrderBy(i => i.Sequence).Select(i => i.RuleType.Code));

            stored.Name = "Chief";
            Assert.True(svc.Get<bool>("Rule/RuleUpdate", stored));
            Assert.Equal("Chief", Assert.Single(svc.Get<List<RuleDomain>>("Rule/RuleGetBy", key)).Name);
            // UserID alone works as a filter, and Contains tolerates other rules belonging to that
            // user.
            Assert.Contains(svc.Get<List<RuleDomain>>("Rule/RuleGetBy", new RuleDomain { UserID = 5 }), r => r.RuleID == key.RuleID);
            Assert.Contains(svc.Get<List<RuleDomain>>("Rule/RuleList"), r => r.RuleID == key.RuleID);

            // A rule with no items is the one added and deleted here.
            var bare = new RuleDomain { RuleID = (int)svc.Get<long>("Rule/RuleAdd", new RuleDomain { Name = "Bare" }) };
            Assert.True(svc.Get<bool>("Rule/RuleDelete", bare));
            Assert.Null(svc.Get<RuleDomain>("Rule/RuleRetrieve", bare));
        }

        [Fact]
        public void RuleItemsAreAddedAndRetrievedByTheirOwnKey()
        {
            int ruleId = (int)svc.Get<long>("Rule/RuleAdd", new RuleDomain { Name = "Items" });
            // Items are added directly against an existing rule by RuleID, each with its own type
            // given by Code.
            long firstId = svc.Get<long>("RuleItem/RuleItemAdd", new RuleItemDomain { RuleID = ruleId, Sequence = 1, Condition = "a", RuleType = new RuleTypeDomain { Code = "FROM" } });
            long secondId = svc.Get<long>("RuleItem/RuleItemAdd", new RuleItemDomain { RuleID = ruleId, Sequence = 2, Condition = "b", RuleType = new RuleTypeDomain { Code = "TO" } });
            Assert.NotEqual(firstId, secondId);

            // Retrieve needs only RuleItemID; the long key is narrowed to fit the int field.
            var second = svc.Get<RuleItemDomain>("RuleItem/RuleItemRetrieve", new RuleItemDomain { RuleItemID = (int)secondId });
            Assert.Equal("b", second.Condition);
            Assert.Equal("TO", second.RuleType.Code);
            // Counts the types before the reuse. For example, if the count is 7, adding an item
            // with second's RuleType, which carries its RuleTypeID, must leave it at 7 and link to
            // the same type.
            int types = svc.Get<List<RuleTypeDomain>>("RuleType/RuleTypeList").Count;
            long sameTypeId = svc.Get<long>("RuleItem/RuleItemAdd", new RuleItemDomain { RuleID = ruleId, Sequence = 3, Condition = "d", RuleType = second.RuleType });
            Assert.Equal(second.RuleTypeID, svc.Get<RuleItemDomain>("RuleItem/RuleItemRetrieve", new RuleItemDomain { RuleItemID = (int)sameTypeId }).RuleTypeID);
            Assert.Equal(types, svc.Get<List<RuleTypeDomain>>("RuleType/RuleTypeList").Count);

            second.Condition = "c";
            Assert.True(svc.Get<bool>("RuleItem/RuleItemUpdate", second));
            // GetBy with the whole updated item must match just that item and show the new
            // condition.
            Assert.Equal("c", Assert.Single(svc.Get<List<RuleItemDomain>>("RuleItem/RuleItemGetBy", second)).Condition);
            Assert.Contains(svc.Get<List<RuleItemDomain>>("RuleItem/RuleItemList"), i => i.RuleItemID == firstId);

            var first = new RuleItemDomain { RuleItemID = (int)firstId };
            Assert.True(svc.Get<bool>("RuleItem/RuleItemDelete", first));
            Assert.Null(svc.Get<RuleItemDomain>("RuleItem/RuleItemRetrieve", first));
        }

        [Fact]
        public void UserEmailRulesAreActedOnByTheirEmailRuleID()
        {
            // Registers a fresh user, so the UserID filter below sees only this test's links.
            int owner = svc.Register("rules@example.com").UserID;
            // Each call builds a link with its own new Rule and ActionGroup, so a and b end up
            // with different RuleIDs.
            UserEmailRuleDomain Link() => new UserEmailRuleDomain { UserID = owner, Enabled = true, Rule = new RuleDomain { Name = "r" }, ActionGroup = new ActionGroupDomain { Name = "g" } };
            var a = new UserEmailRuleDomain { EmailRuleID = (int)svc.Get<long>("UserEmailRule/UserEmailRuleAdd", Link()) };
            var b = new UserEmailRuleDomain { EmailRuleID = (int)svc.Get<long>("UserEmailRule/UserEmailRuleAdd", Link()) };

            var stored = svc.Get<UserEmailRuleDomain>("UserEmailRule/UserEmailRuleRetrieve", b);
            // Records are keyed by EmailRuleID, and retrieve fills in the nested Rule and
            // ActionGroup.
            Assert.Equal(b.EmailRuleID, stored.EmailRuleID);
            Assert.Equal("r", stored.Rule.Name);
            Assert.Equal("g", stored.ActionGroup.Name);

            stored.Enabled = false;
            Assert.True(svc.Get<bool>("UserEmailRule/UserEmailRuleUpdate", stored));
            // Filtering by b's RuleID matches only b, since each link got its own rule.
            Assert.False(Assert.Single(svc.Get<List<UserEmailRuleDomain>>("UserEmailRule/UserEmailRuleGetBy", new UserEmailRuleDomain { RuleID = stored.RuleID })).Enabled);
            // Exactly two links belong to the new user: a and b.
            Assert.Equal(2, svc.Get<List<UserEmailRuleDomain>>("UserEmailRule/UserEmailRuleGetBy", new UserEmailRuleDomain { UserID = owner }).Count);
            Assert.Contains(svc.Get<List<UserEmailRuleDomain>>("UserEmailRule/UserEmailRuleList"), r => r.EmailRuleID == a.EmailRuleID);

            Assert.True(svc.Get<bool>("UserEmailRule/UserEmailRuleDelete", a));
            Assert.Null(svc.Get<UserEmailRuleDomain>("UserEmailRule/UserEmailRuleRetrieve", a));
            // Deleting a by its EmailRuleID leaves b in place.
            Assert.NotNull(svc.Get<UserEmailRuleDomain>("UserEmailRule/UserEmailRuleRetrieve", b));
        }
    }
}
