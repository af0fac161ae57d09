/*
 * WCF configuration element that attaches CustomQueryStringWebHttpBehavior; CreateBehavior builds
 * a fresh instance on each call, and BehaviorType reports that type.
 */
using System;
using System.ServiceModel.Configuration;

namespace ExAPI.Helpers
{
    public class CustomHttpBehaviorExtensionElement : BehaviorExtensionElement
    {
        protected override object CreateBehavior()
        {
            return new CustomQueryStringWebHttpBehavior();
        }

        public override Type BehaviorType
        {
            get { return typeof(CustomQueryStringWebHttpBehavior); }
        }
    }
}
