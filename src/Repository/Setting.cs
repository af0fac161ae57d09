/*
 * Entity holding application settings: a base URL, the SMTP server, port, SSL flag and login
 * values, and the subjects, body texts and URLs used for activation, forgotten-password, reset and
 * changed-password emails.
 */
namespace ExAPI.Repository
{
    using System.ComponentModel.DataAnnotations;
    
    public partial class Setting
    {
        public int SettingID { get; set; }
        public string BaseUrl { get; set; }
        public string EmailSmtpServer { get; set; }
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
