/*
 * Tests drive the user endpoints of a running service through the shared ServiceFixture, which
 * registers users, calls routes with a serialized parameter, reads the last mail sent and rewrites
 * the mail settings. Each test registers its own address so its rows don't collide with other
 * tests. Tests that point mail at port 1 to make sending fail restore the fixture's SMTP port in a
 * finally block, so later tests in the collection can still send mail.
 */
using ExAPI.Model;
using System;
using System.Collections.Generic;
using Xunit;

namespace ExAPI.Tests
{
    /// <summary>
    /// xUnit gives every class in the "service" collection the same fixture instance and runs those
    /// classes one after another, so changed mail settings must be put back.
    /// </summary>
    [Collection("service")]
    public class UserTests
    {
        private readonly ServiceFixture svc;

        public UserTests(ServiceFixture svc)
        {
            this.svc = svc;
        }

        [Fact]
        public void RegistrationHashesThePasswordMailsTheKeyAndRefusesRepeatsAndUnsentMail()
        {
            var user = svc.Register("reg@example.com");
            // The stored value is not the plain password given at registration, and it contains a
            // colon separator.
            Assert.NotEqual("secret", user.Password);
            Assert.Contains(":", user.Password);
            Assert.Contains("Hi reg@example.com, open http://site/verify/" + user.UserGUID, svc.LastMail());
            // Registering an address that already exists answers -2.
            Assert.Equal(-2, svc.Get<long>("User/UserAdd", new UserDomain { EmailAddress = "reg@example.com", Password = "other" }));

            // While mail cannot be sent, UserAdd answers -1 and the retrieve below shows no user
            // row was kept.
            svc.Get<bool>("Setting/SettingUpdate", svc.MailSetting(1));
            try
            {
                Assert.Equal(-1, svc.Get<long>("User/UserAdd", new UserDomain { UserGUID = Guid.NewGuid(), EmailAddress = "nomail@example.com", Password = "x" }));
                Assert.Null(svc.Get<UserDomain>("User/UserRetrieve", new UserDomain { EmailAddress = "nomail@example.com" }));

                var noText = svc.MailSetting(svc.SmtpPort);
                // The port works here, but a null activation text still makes UserAdd answer -1
                // and store nothing.
                noText.EmailActivationText = null;
                svc.Get<bool>("Setting/SettingUpdate", noText);
                Assert.Equal(-1, svc.Get<long>("User/UserAdd", new UserDomain { UserGUID = Guid.NewGuid(), EmailAddress = "notext@example.com", Password = "x" }));
                Assert.Null(svc.Get<UserDomain>("User/UserRetrieve", new UserDomain { EmailAddress = "notext@example.com" }));
            }
            finally
            {
                svc.Get<bool>("Setting/SettingUpdate", svc.MailSetting(svc.SmtpPort));
            }
        }

        [Fact]
        public void LoginAnswersByPasswordAndVerification()
        {
            var user = svc.Register("login@example.com");
            var attempt = new UserDomain { EmailAddress = "login@example.com", Password = "secret" };
            // The right password answers -1 while the user is unverified.
            Assert.Equal(-1, svc.Get<int>("User/UserLogin", attempt));

            user.Verified = 1;
            // An empty password in an update keeps the stored hash, as the record test checks.
            user.Password = "";
            Assert.True(svc.Get<bool>("User/UserUpdate", user));
            Assert.Equal(1, svc.Get<int>("User/UserLogin", attempt));
            // Both a wrong password and an unknown address answer 0.
            Assert.Equal(0, svc.Get<int>("User/UserLogin", new UserDomain { EmailAddress = "login@example.com", Password = "wrong" }));
            Assert.Equal(0, svc.Get<int>("User/UserLogin", new UserDomain { EmailAddress = "nobody@example.com", Password = "secret" }));
        }

        [Fact]
        public void ResetMarksTheUserAndChangePwdSetsTheNewPassword()
        {
            var user = svc.Register("reset@example.com");
            var change = new UserDomain { EmailAddress = "reset@example.com", Password = "newpass" };
            // Changing the password is refused until a reset has marked the user.
            Assert.False(svc.Get<bool>("User/UserChangePwd", change));

            Assert.True(svc.Get<bool>("User/UserReset", change));
            Assert.Contains("reset http://site/reset/" + user.UserGUID, svc.LastMail());
            // A reset sets Verified to 2.
            Assert.Equal(2, svc.Get<UserDomain>("User/UserRetrieve", change).Verified);

            // After the change, the new password logs in, so the user counts as verified again.
            Assert.True(svc.Get<bool>("User/UserChangePwd", change));
            Assert.Contains("changed for reset@example.com", svc.LastMail());
            Assert.Equal(1, svc.Get<int>("User/UserLogin", change));

            // A second reset still answers true, yet Verified stays 1 and login keeps working.
            Assert.True(svc.Get<bool>("User/UserReset", change));
            Assert.Equal(1, svc.Get<int>("User/UserLogin", change));
            Assert.Equal(1, svc.Get<UserDomain>("User/UserRetrieve", change).Verified);

            svc.Get<bool>("Setting/SettingUpdate", svc.MailSetting(1));
            try
            {
                // When the reset mail can't be sent, UserReset answers false and leaves Verified
                // at 1.
                Assert.False(svc.Get<bool>("User/UserReset", change));
                Assert.Equal(1, svc.Get<UserDomain>("User/UserRetrieve", change).Verified);
            }
            finally
            {
                svc.Get<bool>("Setting/SettingUpdate", svc.MailSetting(svc.SmtpPort));
            }
        }

        [Fact]
        public void UsersAreRetrievedUpdatedListedAndDeleted()
        {
            var user = svc.Register("rec@example.com");
            // Lookup here uses only UserID.
            var byId = new UserDomain { UserID = user.UserID };
            Assert.Equal("rec@example.com", svc.Get<UserDomain>("User/UserRetrieve", byId).EmailAddress);

            string hash = user.Password;
            user.LastName = "Lee";
            user.Password = "";
            Assert.True(svc.Get<bool>("User/UserUpdate", user));
            var updated = svc.Get<UserDomain>("User/UserRetrieve", byId);
            Assert.Equal("Lee", updated.LastName);
            // The hash is unchanged because the update sent an empty password.
            Assert.Equal(hash, updated.Password);

            Assert.Contains(svc.Get<List<UserDomain>>("User/UserList"), u => u.UserID == user.UserID);
            Assert.True(svc.Get<bool>("User/UserDelete", byId));
            Assert.Null(svc.Get<UserDomain>("User/UserRetrieve", byId));
        }

        [Fact]
        public void ParamThatIsNotJsonAnswersNullAndTheHostKeepsServing()
        {
            // A parameter that isn't JSON yields null, and the next call shows the host still
            // answers.
            Assert.Null(svc.Get<UserDomain>("User/UserRetrieve", "not json"));
            Assert.NotNull(svc.Get<List<UserDomain>>("User/UserList"));
        }
    }
}
