-- Schema of the EmailXray database (SQLite); the model beside it maps these tables.

CREATE TABLE [ActionGroups] (
    [ActionGroupID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [UserID] int NOT NULL,
    [Name] nvarchar,
    [Enabled] bit,
    [BasedOnActionGroupID] int,
    [DateAdded] datetime NOT NULL,
    [DateUpdated] datetime,
    [UserAdded] int,
    [UserUpdated] int
);

CREATE TABLE [ActionGroupItems] (
    [ActionGroupItemID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [ActionGroupID] int,
    [ActionTypeID] int NOT NULL,
    [Value] nvarchar,
    [Enabled] bit,
    [DateAdded] datetime NOT NULL,
    [DateUpdated] datetime,
    [UserAdded] int,
    [UserUpdated] int,
    FOREIGN KEY ([ActionGroupID]) REFERENCES [ActionGroups] ([ActionGroupID]),
    FOREIGN KEY ([ActionTypeID]) REFERENCES [ActionTypes] ([ActionTypeID])
);

CREATE TABLE [ActionGroupNotifications] (
    [ActionGroupNotificationID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [ActionGroupID] int,
    [DateAdded] datetime NOT NULL
);

CREATE TABLE [ActionGroupNotificationItems] (
    [ActionGroupNotificationItemID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [ActionGroupNotificationID] integer NOT NULL,
    [ActionGroupItemID] int NOT NULL,
    [CompletedNotificationDate] datetime,
    [FailedNotificationDate] datetime,
    [FailedCount] int,
    [ActionTypeID] int NOT NULL,
    [Value] nvarchar,
    FOREIGN KEY ([ActionGroupNotificationID]) REFERENCES [ActionGroupNotifications] ([ActionGroupNotificationID])
);

CREATE TABLE [ActionTypes] (
    [ActionTypeID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Code] nvarchar,
    [DisplayName] nvarchar,
    [DateAdded] datetime NOT NULL,
    [DateUpdated] datetime,
    [UserAdded] int,
    [UserUpdated] int
);

CREATE TABLE [Domains] (
    [DomainID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [DomainName] nvarchar,
    [DateAdded] datetime
);

CREATE TABLE [EmailDomains] (
    [EmailDomainID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [DomainID] int,
    [EmailHeaderID] integer,
    [DateAdded] datetime,
    FOREIGN KEY ([DomainID]) REFERENCES [Domains] ([DomainID]),
    FOREIGN KEY ([EmailHeaderID]) REFERENCES [EmailHeaders] ([EmailHeaderID])
);

CREATE TABLE [EmailHeaders] (
    [EmailHeaderID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [UserID] int,
    [Account] nvarchar,
    [Server] nvarchar,
    [SenderEmailID] int,
    [TimeAcquired] nvarchar,
    [ClientIP] nvarchar,
    [AuthenticationStatus] int,
    [User] nvarchar,
    [Priority] nvarchar,
    [Campaign] nvarchar,
    [Status] nvarchar,
    [CommandType] nvarchar,
    [Subject] nvarchar,
    [SupplementalTextFilename] nvarchar,
    [DateAdded] datetime,
    [DateTimeAcquired] datetime,
    [DateAppliedRules] datetime,
    [TrackingEmailID] int,
    FOREIGN KEY ([SenderEmailID]) REFERENCES [Emails] ([EmailID])
);

CREATE TABLE [EmailRecipients] (
    [EmailRecipientID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [EmailID] int,
    [EmailHeaderID] integer,
    [DateAdded] datetime,
    FOREIGN KEY ([EmailHeaderID]) REFERENCES [EmailHeaders] ([EmailHeaderID]),
    FOREIGN KEY ([EmailID]) REFERENCES [Emails] ([EmailID])
);

CREATE TABLE [Emails] (
    [EmailID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Email] nvarchar,
    [DateAdded] datetime
);

CREATE TABLE [Rules] (
    [RuleID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [UserID] int,
    [Name] nvarchar,
    [Notes] nvarchar,
    [BasedOnRuleID] int,
    [DateAdded] datetime NOT NULL,
    [DateUpdated] datetime,
    [UserAdded] int,
    [UserUpdated] int
);

CREATE TABLE [RuleItems] (
    [RuleItemID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [RuleID] int NOT NULL,
    [Sequence] int NOT NULL,
    [RuleTypeID] int NOT NULL,
    [Condition] nvarchar,
    [LogicalOperator] nvarchar,
    [DateAdded] datetime NOT NULL,
    [DateUpdated] datetime,
    [UserAdded] int,
    [UserUpdated] int,
    FOREIGN KEY ([RuleID]) REFERENCES [Rules] ([RuleID]),
    FOREIGN KEY ([RuleTypeID]) REFERENCES [RuleTypes] ([RuleTypeID])
);

CREATE TABLE [RuleMatches] (
    [RuleMatchID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [EmailRuleID] int NOT NULL,
    [EmailHeaderID] integer NOT NULL,
    [NextRunTime] datetime,
    [LastRunTime] datetime,
    [DateAdded] datetime NOT NULL,
    [ActionGroupNotificationID] integer,
    FOREIGN KEY ([ActionGroupNotificationID]) REFERENCES [ActionGroupNotifications] ([ActionGroupNotificationID]),
    FOREIGN KEY ([EmailRuleID]) REFERENCES [UserEmailRules] ([EmailRuleID])
);

CREATE TABLE [RuleTypes] (
    [RuleTypeID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Code] nvarchar,
    [DisplayName] nvarchar,
    [DateAdded] datetime NOT NULL,
    [DateUpdated] datetime,
    [UserAdded] int,
    [UserUpdated] int
);

CREATE TABLE [Settings] (
    [SettingID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [BaseUrl] nvarchar,
    [EmailSmtpServer] nvarchar,
    [EmailSmtpPort] smallint NOT NULL,
    [EmailSmtpSsl] bit NOT NULL,
    [EmailEmailUser] nvarchar,
    [EmailEmailPassword] nvarchar,
    [EmailActivationText] nvarchar,
    [EmailForgotText] nvarchar,
    [EmailActivationSubject] nvarchar,
    [EmailForgotSubject] nvarchar,
    [EmailVerificationUrl] nvarchar,
    [EmailResetUrl] nvarchar,
    [EmailChangedPwdSubject] nvarchar,
    [EmailChangePwdText] nvarchar
);

CREATE TABLE [Users] (
    [UserID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [UserGUID] uniqueidentifier NOT NULL,
    [FirstName] nvarchar,
    [LastName] nvarchar,
    [EmailAddress] nvarchar,
    [Password] nvarchar,
    [Verified] tinyint NOT NULL,
    [DateAdded] datetime NOT NULL,
    [DateUpdated] datetime,
    [UserAdded] int,
    [UserUpdated] int
);

CREATE TABLE [UserEmailRules] (
    [EmailRuleID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [UserID] int NOT NULL,
    [RuleID] int NOT NULL,
    [ActionGroupID] int NOT NULL,
    [Enabled] bit NOT NULL,
    [LastRunTime] datetime,
    [NextRunTime] datetime,
    [DateAdded] datetime NOT NULL,
    [DateUpdated] datetime,
    [UserAdded] int,
    [UserUpdated] int,
    FOREIGN KEY ([ActionGroupID]) REFERENCES [ActionGroups] ([ActionGroupID]),
    FOREIGN KEY ([RuleID]) REFERENCES [Rules] ([RuleID]),
    FOREIGN KEY ([UserID]) REFERENCES [Users] ([UserID])
);

CREATE TABLE [TrackingEmails] (
    [TrackingEmailID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [UserID] int,
    [EmailAddress] nvarchar,
    [DateAdded] datetime NOT NULL,
    [DateUpdated] datetime,
    [UserAdded] int,
    [UserUpdated] int,
    FOREIGN KEY ([UserID]) REFERENCES [Users] ([UserID])
);
