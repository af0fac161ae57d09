/*
 * Builds the test environment once per collection. It creates a unique temp folder holding a
 * SQLite database made from the schema script, then a loopback SMTP listener on its own thread,
 * then the MainService host. This order means the database exists before the host starts, and the
 * seeded setting can point at the listener. Tests reach the service through Get, which sends JSON
 * in a param query argument, or Post, which sends a JSON body.
 */
using ExAPI.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Xunit;

namespace ExAPI.Tests
{
    /// <summary>
    /// Opens the service host for MainService from the program's App.config, over a fresh SQLite
    /// database made from the schema script, with a small SMTP listener that records each mail.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        public readonly string BaseUrl;
        /// <summary>
        /// Filled by the SMTP thread and read by LastMail, so every access takes a lock on it.
        /// </summary>
        private readonly List<string> mails = new List<string>();
        public readonly int SmtpPort;
        private readonly ServiceHost host;
        private readonly TcpListener smtp;

        public ServiceFixture()
        {
            // A GUID makes the folder, and so the database, unique to each fixture.
            string dir = Path.Combine(Path.GetTempPath(), "exapi-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Sets DataDirectory with a trailing separator, so a connection string that uses
            // |DataDirectory| resolves into this folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", dir + Path.DirectorySeparatorChar);
            using (var conn = new SQLiteConnection("data source=" + Path.Combine(dir, "EmailXray.db")))
            {
                conn.Open();
                // The schema script must be copied beside the test binaries; it runs whole through
                // a single command.
                string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EmailXrayEntities.sql"));
                new SQLiteCommand(schema, conn).ExecuteNonQuery();
            }

            // EmailSmtpPort is a short, so the listener takes the first free port from 2525 on.
            for (SmtpPort = 2525; ; SmtpPort++)
            {
                // Start throws SocketException when the port is taken, and the loop then tries the
                // next one, with no upper bound.
                try { smtp = new TcpListener(IPAddress.Loopback, SmtpPort); smtp.Start(); break; }
                catch (SocketException) { }
            }
            new Thread(ServeSmtp) { IsBackground = true }.Start();

            host = new ServiceHost(typeof(MainService));
            host.Open();
            BaseUrl = host.BaseAddresses[0].ToString();
            // Seeds the first Setting row with the listener's port; RecordTests expects this row
            // to be listed first.
            Get<long>("Setting/SettingAdd", MailSetting(SmtpPort));
        }

        /// <summary>
        /// Builds a full mail setting with SettingID left at zero. The port is cast to short, so it
        /// must fit that range.
        /// </summary>
        public SettingDomain MailSetting(int port)
        {
            return new SettingDomain
            {
                BaseUrl = "http://site/",
                EmailSmtpServer = "127.0.0.1",
                EmailSmtpPort = (short)port,
                EmailEmailUser = "noreply@site.test",
                EmailEmailPassword = "pw",
                EmailActivationSubject = "Activate",
                EmailActivationText = "Hi @user.EmailAddress, open @BASE_URL@VerifURL/@verifkey",
                EmailVerificationUrl = "/verify",
                EmailForgotSubject = "Forgot",
                EmailForgotText = "reset @BASE_URL@ResetUrl/@verifkey",
                EmailResetUrl = "/reset",
                EmailChangedPwdSubject = "Changed",
                EmailChangePwdText = "changed for @user.EmailAddress"
            };
        }

        /// <summary>Registers a user through UserAdd and returns it as stored.</summary>
        public UserDomain Register(string address)
        {
            var user = new UserDomain { UserGUID = Guid.NewGuid(), FirstName = "Ann", EmailAddress = address, Password = "secret" };
            // Add must return a positive key, and the user is then looked up by EmailAddress
            // alone.
            Assert.True(Get<long>("User/UserAdd", user) > 0);
            return Get<UserDomain>("User/UserRetrieve", new UserDomain { EmailAddress = address });
        }

        public string LastMail()
        {
            // Throws when no mail has been recorded yet, since index -1 is out of range.
            lock (mails) return mails[mails.Count - 1];
        }

        /// <summary>
        /// Handles one client at a time. It sends a 220 greeting, answers 250 to each command and
        /// 221 to QUIT. After DATA it collects lines up to a lone dot and stores them, and the
        /// following 250 acknowledges the mail. The connection ends on QUIT or when the client
        /// closes it.
        /// </summary>
        private void ServeSmtp()
        {
            while (true)
            {
                using (var client = smtp.AcceptTcpClient())
                using (var stream = client.GetStream())
                {
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                    writer.WriteLine("220 localhost");
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string verb = line.Split(' ')[0].ToUpperInvariant();
                        if (verb == "DATA")
                        {
                            writer.WriteLine("354 go on");
                            var mail = new StringBuilder();
                            while ((line = reader.ReadLine()) != null && line != ".")
                                mail.AppendLine(line);
                            lock (mails) mails.Add(mail.ToString());
                        }
                        writer.WriteLine(verb == "QUIT" ? "221 bye" : "250 ok");
                        if (verb == "QUIT") break;
                    }
                }
            }
        }

        public T Get<T>(string path, object param = null)
        {
            // A string param is sent as it is and anything else as JSON, then escaped; for
            // example, the string abc becomes ?param=abc, not a quoted JSON string.
            string url = BaseUrl + path + (param == null ? "" : "?param=" + Uri.EscapeDataString(param as string ?? JsonConvert.SerializeObject(param)));
            using (var web = new WebClient())
                return JsonConvert.DeserializeObject<T>(web.DownloadString(url));
        }

        public T Post<T>(string path, object body)
        {
            var settings = new JsonSerializerSettings { DateFormatHandling = DateFormatHandling.MicrosoftDateFormat };
            using (var web = new WebClient())
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                return JsonConvert.DeserializeObject<T>(web.UploadString(BaseUrl + path, JsonConvert.SerializeObject(body, settings)));
            }
        }

        public void Dispose()
        {
            host.Close();
        }
    }

    /// <summary>
    /// Binds the service collection name to a single ServiceFixture, which xUnit builds once and
    /// injects into each class in the collection.
    /// </summary>
    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }
}
