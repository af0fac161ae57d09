/*
 * Reads and writes setting rows through one EmailXrayEntities context per repository, and private
 * converters map each row to and from SettingDomain field by field. Add, Get and Delete go by
 * SettingID, but Update treats the table as a single row and changes whichever row the context
 * returns first. The write methods report -1 or false when an exception is thrown.
 */
using ExAPI.Model;
using ExAPI.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ExAPI.Repository.Repositories
{
    public class SettingRepository : ISettingRepository
    {
        private EmailXrayEntities db;
        public SettingRepository()
        {
            db = new EmailXrayEntities();
        }
        /// <summary>
        /// Loads all rows, then maps each one in memory.
        /// </summary>
        public List<SettingDomain> List => db.Settings.ToList().ConvertAll(ToDomainModel);

        /// <summary>
        /// Returns the SettingID that the save assigns to the inserted row, or -1 if mapping,
        /// adding or saving throws.
        /// </summary>
        public long Add(SettingDomain setting)
        {
            int ret = -1;
            try
            {
                var pdb = ToDataEntity(setting);

                var exp = this.Get(setting);
                db.Settings.Add(pdb);

                db.SaveChanges();
                ret = pdb.SettingID;
                return ret;
            }
            catch (Exception ex)
            { }

            return ret;
        }

        /// <summary>
        /// Returns true once the row with that SettingID is removed and saved; a missing row or an
        /// exception gives false.
        /// </summary>
        public bool Delete(SettingDomain settingDomain)
        {
            bool ret = false;
            try
            {
                Setting setting = db.Settings.Find(settingDomain.SettingID);
                if (setting != null)
                {
                    db.Settings.Remove(setting);
                    ret = (db.SaveChanges() != -1) ? true : false;
                }

            }
            catch (Exception ex)
            { }
            return ret;
        }

        /// <summary>
        /// A SettingID of zero or less is not looked up, so the result is null, as it is for an
        /// unknown id or null input.
        /// </summary>
        public SettingDomain Get(SettingDomain settingDomain)
        {
            Setting fd = null;

            if (settingDomain != null)
            {

                if (settingDomain.SettingID > 0)
                {
                    fd = db.Settings.Find(settingDomain.SettingID);
                }

                if (fd != null)
                    return ToDomainModel(fd);
                else
                    return null;
            }
            else
                return null;
        }

        /// <summary>
        /// The caller's SettingID plays no part in choosing the row. The first row's fields are
        /// replaced by the matching fields of the input, and with an empty table nothing is written
        /// and the result is false.
        /// </summary>
        public bool Update(SettingDomain setting)
        {
            bool ret = false;
            try
            {
                var pdb = db.Settings.FirstOrDefault();
                if (pdb != null)
                {
                    // Copying the stored key onto the input keeps SetValues from changing the
                    // primary key of the tracked row, which the context would reject with an
                    // exception.
                    setting.SettingID = pdb.SettingID;
                    db.Entry(pdb).CurrentValues.SetValues(setting);
                    ret = (db.SaveChanges() != -1) ? true : false;
                }
            }
            catch (Exception ex)
            { }
            return ret;
        }

        /// <summary>
        /// Copies fifteen fields one to one, the SMTP and mail text fields included, into a new
        /// entity that the context does not yet track.
        /// </summary>
        private Setting ToDataEntity(SettingDomain setting)
        {
            Setting ret = new Setting()
            {
                SettingID = setting.SettingID,
                BaseUrl = setting.BaseUrl,
                EmailSmtpServer = setting.EmailSmtpServer,
                EmailSmtpPort = setting.EmailSmtpPort,
                EmailSmtpSsl = setting.EmailSmtpSsl,
                EmailEmailUser = setting.EmailEmailUser,
                EmailEmailPassword = setting.EmailEmailPassword,
                EmailActivationText = setting.EmailActivationText,
                EmailForgotText = setting.EmailForgotText,
                EmailActivationSubject = setting.EmailActivationSubject,
                EmailForgotSubject = setting.EmailForgotSubject,
                EmailVerificationUrl = setting.EmailVerificationUrl,
                EmailResetUrl = setting.EmailResetUrl,
                EmailChangedPwdSubject = setting.EmailChangedPwdSubject,
                EmailChangePwdText = setting.EmailChangePwdText
            };
            return ret;
        }

        /// <summary>
        /// Mirrors ToDataEntity, copying the same fifteen fields from a stored row into a new
        /// SettingDomain.
        /// </summary>
        private SettingDomain ToDomainModel(Setting setting)
        {
            SettingDomain ret = new SettingDomain()
            {
                SettingID = setting.SettingID,
                BaseUrl = setting.BaseUrl,
                EmailSmtpServer = setting.EmailSmtpServer,
                EmailSmtpPort = setting.EmailSmtpPort,
                EmailSmtpSsl = setting.EmailSmtpSsl,
                EmailEmailUser = setting.EmailEmailUser,
                EmailEmailPassword = setting.EmailEmailPassword,
                EmailActivationText = setting.EmailActivationText,
                EmailForgotText = setting.EmailForgotText,
                EmailActivationSubject = setting.EmailActivationSubject,
                EmailForgotSubject = setting.EmailForgotSubject,
                EmailVerificationUrl = setting.EmailVerificationUrl,
                EmailResetUrl = setting.EmailResetUrl,
                EmailChangedPwdSubject = setting.EmailChangedPwdSubject,
                EmailChangePwdText = setting.EmailChangePwdText
            };
            return ret;
        }
    }
}
