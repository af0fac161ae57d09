/*
 * Sends account emails for activation, password reset and password change. Each entry point loads
 * the first SettingDomain row from SettingRepository, picks a subject and an HTML template from
 * it, and fills the placeholders by plain string replacement. It then hands the message to
 * SendEmail, which builds an SmtpClient from the same settings. With no settings row nothing is
 * sent, and SMTP failures also come back as false.
 */
using ExAPI.Model;
using ExAPI.Repository.Repositories;
using System;
using System.Linq;
using System.Net;
using System.Net.Mail;

namespace ExAPI.Helpers.Util
{
    public class Email
    {
        public static bool SendActivationEmail(UserDomain user)
        {
            SettingRepository srepo = new SettingRepository();
            SettingDomain setup = srepo.List.FirstOrDefault();
            bool emailSent = false;
            if (setup != null)
            {
                // The user's GUID, in its default hyphenated text form, is the key written into
                // the link placeholder.
                string key = user.UserGUID.ToString();
                // A null or empty subject setting becomes the fixed text NO SUBJECT.
                string _subject = (setup.EmailActivationSubject == null || setup.EmailActivationSubject == "" ? "NO SUBJECT" : setup.EmailActivationSubject);
                string _message = setup.EmailActivationText;
                _message = _message.Replace("@BASE_URL", (setup.BaseUrl.EndsWith("/") == true ? setup.BaseUrl.TrimEnd('/') : setup.BaseUrl));
                _message = _message.Replace("@user.EmailAddress", user.EmailAddress);
                _message = _message.Replace("@VerifURL", setup.EmailVerificationUrl);
                _message = _message.Replace("@verifkey", key);
                emailSent = SendEmail(setup.EmailSmtpServer, setup.EmailSmtpPort, setup.EmailSmtpSsl, setup.EmailEmailUser, setup.EmailEmailPassword, user.EmailAddress, _subject, _message);
            }
            return emailSent;
        }

        /// <summary>
        /// The SMTP user name is used both as the From address and as the credential user name. Any
        /// exception while building or sending the message, such as an unreachable server or a
        /// rejected login, is caught and returned as false.
        /// </summary>
        private static bool SendEmail(string smtpServer, short smtpPort, bool smtpSSL, string emailuser, string emailpw, string to, string subject, string message)
        {
            bool sent = true;
            try
            {
                MailMessage mail = new MailMessage(emailuser, to, subject, message);
                mail.IsBodyHtml = true;
                SmtpClient smtp = new SmtpClient(smtpServer);
                smtp.Port = smtpPort;
                smtp.EnableSsl = smtpSSL;
                smtp.Credentials = new NetworkCredential(emailuser, emailpw);
                smtp.Send(mail);
                sent = true;
            }
            catch (Exception ex)
            {
                sent = false;
            }
            return sent;
        }

        internal static bool SendForgotEmail(UserDomain user)
        {
            SettingRepository srepo = new SettingRepository();
            SettingDomain setup = srepo.List.FirstOrDefault();
            bool emailSent = false;
            if (setup != null)
            {
                string key = user.UserGUID.ToString();
                string _subject = (setup.EmailForgotSubject == null || setup.EmailForgotSubject == "" ? "NO SUBJECT" : setup.EmailForgotSubject);
                string _message = setup.EmailForgotText;
                _message = _message.Replace("@BASE_URL", (setup.BaseUrl.EndsWith("/") == true ? setup.BaseUrl.TrimEnd('/') : setup.BaseUrl));
                _message = _message.Replace("@user.EmailAddress", user.EmailAddress);
                // The reset mail fills @ResetUrl from EmailResetUrl instead of the verification
                // URL, and the key is still the user's GUID.
                _message = _message.Replace("@ResetUrl", setup.EmailResetUrl);
                _message = _message.Replace("@verifkey", key);
                emailSent = SendEmail(setup.EmailSmtpServer, setup.EmailSmtpPort, setup.EmailSmtpSsl, setup.EmailEmailUser, setup.EmailEmailPassword, user.EmailAddress, _subject, _message);
            }
            return emailSent;
        }

        internal static bool SendChangedPwdEmail(UserDomain user)
        {
            SettingRepository srepo = new SettingRepository();
            SettingDomain setup = srepo.List.FirstOrDefault();
            bool emailSent = false;
            if (setup != null)
            {
                string key = user.UserGUID.ToString();
                string _subject = (setup.EmailChangedPwdSubject == null || setup.EmailChangedPwdSubject == "" ? "NO SUBJECT" : setup.EmailChangedPwdSubject);
                string _message = setup.EmailChangePwdText;
                // Only the base URL and address placeholders are filled here; no key is inserted.
                _message = _message.Replace("@BASE_URL", (setup.BaseUrl.EndsWith("/") == true ? setup.BaseUrl.TrimEnd('/') : setup.BaseUrl));
                _message = _message.Replace("@user.EmailAddress", user.EmailAddress);
                emailSent = SendEmail(setup.EmailSmtpServer, setup.EmailSmtpPort, setup.EmailSmtpSsl, setup.EmailEmailUser, setup.EmailEmailPassword, user.EmailAddress, _subject, _message);
            }
            return emailSent;
        }
    }
}
