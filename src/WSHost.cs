using System;
using System.ServiceModel;
using Server.WS;
using System.Configuration;

namespace Quarevel.Selvolin.Wsint.Test.WebService
{
    public class WSHost
    {
        public static void Main(string[] args)
        {
            try
            {
                // int.Parse throws if the key is missing or not an integer; the catch below then
                // prints it.
                int NUM_MSGS = int.Parse(ConfigurationManager.AppSettings["NUM_MSGS"]);
                
                int MSG_SIZE = int.Parse(ConfigurationManager.AppSettings["MSG_SIZE"]);

                Uri baseMessageService = new Uri(ConfigurationManager.AppSettings["baseMessageService"]);
                
                MessageServer server = MessageServer.GetInstance();
                ServiceHost selfHost = new ServiceHost(typeof(MessageServer), baseMessageService);

                // starts the service for listening requests
                selfHost.Open();
                Console.WriteLine("Server running at " + selfHost.BaseAddresses[0]);
                Console.WriteLine("The server is running. Press any key to stop it.");
                // ReadLine returns only after Enter is pressed, so the host keeps serving until
                // then.
                Console.ReadLine();
                
                selfHost.Close();
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e);
                Environment.ExitCode = 1;
                // Holds the console open so the error can be read before the process exits.
                Console.ReadLine();
            }
        }
    }
}
