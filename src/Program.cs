/*
 * Opens the WCF host for MainService with endpoints from configuration, prints its first base
 * address, then blocks forever so it keeps serving.
 */
using System;
using System.ServiceModel;
using System.Threading;

namespace ExAPI
{
    public static class Program
    {
        public static void Main()
        {
            var host = new ServiceHost(typeof(MainService));
            host.Open();
            Console.WriteLine("ExAPI listening on " + host.BaseAddresses[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
