namespace ExAPI.Repository
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class EmailXrayEntities : DbContext
    {
        public EmailXrayEntities()
            : base("name=EmailXrayEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
     
        public DbSet<ActionGroup> ActionGroups { get; set; }
        public DbSet<ActionGroupItem> ActionGroupItems { get; set; }
        public DbSet<ActionGroupNotification> ActionGroupNotifications { get; set; }
        public DbSet<ActionGroupNotificationItem> ActionGroupNotificationItems { get; set; }
        public DbSet<ActionType> ActionTypes { get; set; }
        public DbSet<Domain> Domains { get; set; }
        public DbSet<EmailDomain> EmailDomains { get; set; }
        public DbSet<EmailHeader> EmailHeaders { get; set; }
        public DbSet<EmailRecipient> EmailRecipients { get; set; }
        public DbSet<Email> Emails { get; set; }
        public DbSet<Rule> Rules { get; set; }
        public DbSet<RuleItem> RuleItems { get; set; }
        public DbSet<RuleMatch> RuleMatches { get; set; }
        public DbSet<RuleType> RuleTypes { get; set; }
        public DbSet<Setting> Settings { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<UserEmailRule> UserEmailRules { get; set; }
        public DbSet<TrackingEmail> TrackingEmails { get; set; }
    }
}
