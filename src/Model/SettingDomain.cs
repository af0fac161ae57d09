/*
 * Settings row holding the base URL, the SMTP connection details and the subject and HTML template
 * pairs; Email reads only the first row.
 */
namespace ExAPI.Model
{
    public class SettingDomain
    {
        public int SettingID { get; set; }
        public string BaseUrl { get; set; }
        public string EmailSmtpServer { get; set; }
        /// <summary>
        /// Stored as a short, so ports above 32767 cannot be held; SendEmail passes it on to
        /// SmtpClient.Port.
        /// </summary>
        public short EmailSmtpPort { get; set; }
        public bool EmailSmtpSsl { get; set; }
        public string EmailEmailUser { get; set; }
        public string EmailEmailPassword { get; set; }
        public string EmailActivationText { get; set; }
        public string EmailForgotText { get; set; }
        public string EmailActivationSubject { get; set; }
        public string EmailForgotSubject { get; set; }
        public string EmailVerificationUrl { get; set; }
        public string EmailResetUrl { get; set; }
        public string EmailChangedPwdSubject { get; set; }
        public string EmailChangePwdText { get; set; }
    }
}
