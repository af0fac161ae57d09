/*
 * Query-string converter for WCF web operations. Arrays arrive as comma-separated text and are
 * rebuilt element by element with the base converter. Eight listed domain types arrive as JSON
 * text and are built with Json.NET. CanConvert and ConvertStringToValue list the same eight types,
 * so a type added to one must be added to the other. Every other type falls through to the base
 * QueryStringConverter, and outgoing values are always formatted by the base.
 */
using ExAPI.Model;
using Newtonsoft.Json;
using System;
using System.ServiceModel.Dispatcher;

namespace ExAPI.Helpers
{
    public class CustomQueryStringConverter : QueryStringConverter
    {
        /// <summary>
        /// Array types are judged only by their element type, and this check runs before the
        /// domain-type list, so an array of a listed domain type is accepted only if the base
        /// accepts that element type.
        /// </summary>
        public override bool CanConvert(Type type)
        {
            if (type.IsArray)
            {
                return base.CanConvert(type.GetElementType());
            }
            //Custom - With this piece of code you dont even need to decorate with the DataContract when sending a custom object
            if (type == typeof(UserDomain))
            {
                return true;
            }
            if (type == typeof(EmailDomain))
            {
                return true;
            }
            if (type == typeof(EmailHeaderDomain))
            {
                return true;
            }
            if (type == typeof(SettingDomain))
            {
                return true;
            }
            if (type == typeof(RuleDomain))
            {
                return true;
            }
            if (type == typeof(RuleItemDomain))
            {
                return true;
            }
            if (type == typeof(UserEmailRuleDomain))
            {
                return true;
            }
            if (type == typeof(ActionGroupDomain))
            {
                return true;
            }
            return base.CanConvert(type);
        }

        /// <summary>
        /// This only delegates, so a domain object written back into a query string is not
        /// formatted as JSON.
        /// </summary>
        public override string ConvertValueToString(object parameter, Type parameterType)
        {
            return base.ConvertValueToString(parameter, parameterType);
        }

        public override object ConvertStringToValue(string parameter, Type parameterType)
        {
            // Arrays are tested first, matching CanConvert. The text is split at every comma with
            // no escaping: for int[] the text "4,7,9" gives three pieces, which are converted one
            // by one into an array of length 3. A value that itself contains a comma is split as
            // well.
            if (parameterType.IsArray)
            {
                Type elementType = parameterType.GetElementType();
                string[] pieces = parameter.Split(',');
                Array ret = Array.CreateInstance(elementType, pieces.Length);
                for (int i = 0; i < pieces.Length; i++)
                {
                    // Each piece goes through the base converter, not the JSON branches below, so
                    // array elements are limited to the types the base handles.
                    ret.SetValue(base.ConvertStringToValue(pieces[i], elementType), i);
                }
                return ret;
            }
            //Custom - With this piece of code you dont even need to decorate with the DataContract when sending a custom object
            if (parameterType == typeof(UserDomain))
            {
                // If deserialization throws, for example on malformed JSON, the exception is
                // discarded and the operation receives null instead of an error; every branch
                // below follows the same pattern.
                UserDomain obj = null;
                try
                {
                    obj = JsonConvert.DeserializeObject<UserDomain>(parameter);
                }
                catch (Exception ex)
                {
                }
                return obj;
            }
            if (parameterType == typeof(EmailDomain))
            {
                EmailDomain obj = null;
                try
                {
                    obj = JsonConvert.DeserializeObject<EmailDomain>(parameter);
                }
                catch (Exception ex)
                {
                }
                return obj;
            }
            if (parameterType == typeof(EmailHeaderDomain))
            {
                EmailHeaderDomain obj = null;
                try
                {
                    obj = JsonConvert.DeserializeObject<EmailHeaderDomain>(parameter);
                }
                catch (Exception ex)
                {
                }
                return obj;
            }
            if (parameterType == typeof(SettingDomain))
            {
                SettingDomain obj = null;
                try
                {
                    obj = JsonConvert.DeserializeObject<SettingDomain>(parameter);
                }
                catch (Exception ex)
                {
                }
                return obj;
            }
            if (parameterType == typeof(UserEmailRuleDomain))
            {
                UserEmailRuleDomain obj = null;
                try
                {
                    obj = JsonConvert.DeserializeObject<UserEmailRuleDomain>(parameter);
                }
                catch (Exception ex)
                {
                }
                return obj;
            }
            if (parameterType == typeof(RuleDomain))
            {
                RuleDomain obj = null;
                try
                {
                    obj = JsonConvert.DeserializeObject<RuleDomain>(parameter);
                }
                catch (Exception ex)
                {
                }
                return obj;
            }
            if (parameterType == typeof(RuleItemDomain))
            {
                RuleItemDomain obj = null;
                try
                {
                    obj = JsonConvert.DeserializeObject<RuleItemDomain>(parameter);
                }
                catch (Exception ex)
                {
                }
                return obj;
            }
            if (parameterType == typeof(ActionGroupDomain))
            {
                ActionGroupDomain obj = null;
                try
                {
                    obj = JsonConvert.DeserializeObject<ActionGroupDomain>(parameter);
                }
                catch (Exception ex)
                {
                }
                return obj;
            }
            // Scalars and any type not listed above go to the base converter.
            return base.ConvertStringToValue(parameter, parameterType);
        }
    }
}
