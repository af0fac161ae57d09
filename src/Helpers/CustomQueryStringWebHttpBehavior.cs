/*
 * WebHttpBehavior that answers in JSON by default and hands each operation a new
 * CustomQueryStringConverter, so array and domain-object query parameters are parsed by it.
 */
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;

namespace ExAPI.Helpers
{
    public class CustomQueryStringWebHttpBehavior : WebHttpBehavior
    {
        public CustomQueryStringWebHttpBehavior()
        {
            // Set in the constructor, so JSON stays the default unless configuration or code
            // assigns the property later.
            defaultOutgoingResponseFormat = WebMessageFormat.Json;
        }

        WebMessageFormat defaultOutgoingResponseFormat;

        public override WebMessageFormat DefaultOutgoingResponseFormat
        {
            get
            {
                return defaultOutgoingResponseFormat;
            }
            set
            {
                defaultOutgoingResponseFormat = value;
            }
        }

        protected override QueryStringConverter GetQueryStringConverter(OperationDescription operationDescription)
        {
            return new CustomQueryStringConverter();
        }
    }
}
