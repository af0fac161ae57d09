/*
 * Covers settings, email addresses and email headers through the shared service, all over GET with
 * JSON in the query. The settings test relies on the fixture's seeded row being listed first, and
 * it puts that row back afterwards because other classes send mail through it. The header test
 * traces how senders are reused and how the list keeps only the latest header for each sender.
 */
using ExAPI.Model;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ExAPI.Tests
{
    [Collection("service")]
    public class RecordTests
    {
        private readonly ServiceFixture svc;

        public RecordTests(ServiceFixture svc)
        {
            this.svc = svc;
        }

        [Fact]
        public void SettingsAreAddedRetrievedListedDeletedAndUpdateChangesTheFirstRow()
        {
            // A second setting that differs from the seed by its port and BaseUrl.
            var extra = svc.MailSetting(25);
            extra.BaseUrl = "http://other/";
            int id = (int)svc.Get<long>("Setting/SettingAdd", extra);
            Assert.Equal("http://other/", svc.Get<SettingDomain>("Setting/SettingRetrieve", new SettingDomain { SettingID = id }).BaseUrl);

            // The fixture's seed is added first, so list index 0 is that row and not this one.
            var first = svc.Get<List<SettingDomain>>("Setting/SettingList")[0];
            Assert.NotEqual(id, first.SettingID);
            extra.SettingID = id;
            extra.EmailForgotSubject = "Changed";
            try
            {
                // Update carries extra's SettingID, yet the test expects the change to land on the
                // first row and to leave extra untouched.
                Assert.True(svc.Get<bool>("Setting/SettingUpdate", extra));
                Assert.Equal("Changed", svc.Get<SettingDomain>("Setting/SettingRetrieve", first).EmailForgotSubject);
                Assert.Equal("Forgot", svc.Get<SettingDomain>("Setting/SettingRetrieve", extra).EmailForgotSubject);
            }
            finally
            {
                // Restores the seed row with the listener's port and the stock texts. This works
                // because update writes the first row whatever the ID.
                svc.Get<bool>("Setting/SettingUpdate", svc.MailSetting(svc.SmtpPort));
            }

            Assert.True(svc.Get<bool>("Setting/SettingDelete", extra));
            Assert.Null(svc.Get<SettingDomain>("Setting/SettingRetrieve", extra));
        }

        [Fact]
        public void EmailsAreAddedRetrievedUpdatedFoundListedAndDeleted()
        {
            var a = new EmailDomain { EmailID = (int)svc.Get<long>("Email/EmailAdd", new EmailDomain { Email1 = "a@mail.test" }) };
            var b = new EmailDomain { EmailID = (int)svc.Get<long>("Email/EmailAdd", new EmailDomain { Email1 = "b@mail.test" }) };
            Assert.Equal("a@mail.test", svc.Get<EmailDomain>("Email/EmailRetrieve", a).Email1);

            // b holds only its key plus the new address, so the update receives a partial object.
            b.Email1 = "c@mail.test";
            Assert.True(svc.Get<bool>("Email/EmailUpdate", b));
            Assert.Equal("c@mail.test", Assert.Single(svc.Get<List<EmailDomain>>("Email/EmailGetBy", b)).Email1);
            Assert.Contains(svc.Get<List<EmailDomain>>("Email/EmailList"), e => e.EmailID == a.EmailID);

            Assert.True(svc.Get<bool>("Email/EmailDelete", a));
            Assert.Null(svc.Get<EmailDomain>("Email/EmailRetrieve", a));
        }

        /// <summary>
        /// Adds a header whose sender is a new Email with the given address, and returns an object
        /// that carries just the new key.
        /// </summary>
        private EmailHeaderDomain AddHeader(string subject, string timeAcquired, string sender)
        {
            var header = new EmailHeaderDomain { Subject = subject, TimeAcquired = timeAcquired, Email = new EmailDomain { Email1 = sender } };
            return new EmailHeaderDomain { EmailHeaderID = svc.Get<long>("EmailHeader/EmailHeaderAdd", header) };
        }

        [Fact]
        public void EmailHeadersKeepTheirSenderAndListTheLatestOnePerSender()
        {
            var h1 = AddHeader("first", "2024-01-01 10:00", "s1@mail.test");
            var h2 = AddHeader("second", "2024-01-02 10:00", "s2@mail.test");
            // h3 has a sender of its own and stays that sender's only header.
            var h3 = AddHeader("third", "2024-01-01 09:00", "s3@mail.test");
            var first = svc.Get<EmailHeaderDomain>("EmailHeader/EmailHeaderRetrieve", h1);
            Assert.Equal("s1@mail.test", first.Email.Email1);
            int senders = svc.Get<List<EmailDomain>>("Email/EmailList").Count;
            // Reuses the retrieved Email, which carries its EmailID, so the sender count must not
            // grow; for example, 3 before means 3 after.
            var sameSender = new EmailHeaderDomain { Subject = "again", Email = first.Email };
            var h4 = new EmailHeaderDomain { EmailHeaderID = svc.Get<long>("EmailHeader/EmailHeaderAdd", sameSender) };
            Assert.Equal(first.SenderEmailID, svc.Get<EmailHeaderDomain>("EmailHeader/EmailHeaderRetrieve", h4).SenderEmailID);
            Assert.Equal(senders, svc.Get<List<EmailDomain>>("Email/EmailList").Count);

            var second = svc.Get<EmailHeaderDomain>("EmailHeader/EmailHeaderRetrieve", h2);
            // Moves h2 onto h1's sender and gives it a UserID that no other header in the test
            // uses, so GetBy by UserID returns only h2.
            second.SenderEmailID = first.SenderEmailID;
            second.UserID = 77;
            Assert.True(svc.Get<bool>("EmailHeader/EmailHeaderUpdate", second));
            Assert.Equal("first", Assert.Single(svc.Get<List<EmailHeaderDomain>>("EmailHeader/EmailHeaderGetBy", h1)).Subject);
            Assert.Equal(h2.EmailHeaderID, Assert.Single(svc.Get<List<EmailHeaderDomain>>("EmailHeader/EmailHeaderGetBy", new EmailHeaderDomain { UserID = 77 })).EmailHeaderID);

            // h1's sender now has h1, h4 with no TimeAcquired, and h2 with the latest time. Only
            // h2 should be listed for that sender and h3 alone for its own, in that order.
            var latest = svc.Get<List<EmailHeaderDomain>>("EmailHeader/EmailHeaderList")
                .Where(h => h.SenderEmailID == first.SenderEmailID || h.EmailHeaderID == h3.EmailHeaderID);
            Assert.Equal(new[] { h2.EmailHeaderID, h3.EmailHeaderID }, latest.Select(h => h.EmailHeaderID));

            Assert.True(svc.Get<bool>("EmailHeader/EmailHeaderDelete", h1));
            Assert.Null(svc.Get<EmailHeaderDomain>("EmailHeader/EmailHeaderRetrieve", h1));
        }
    }
}
