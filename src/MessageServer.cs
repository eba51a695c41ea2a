/*
 * Serves through a WCF operation one shared array of zero-padded index strings, built on first use
 * from the NUM_MSGS and MSG_SIZE app settings.
 */
using System.ServiceModel;
using System.Configuration;

namespace Server.WS
{
    [ServiceContract]
    public class MessageServer
    {
        private static MessageServer instance;
        private string[] messages;

        public static MessageServer GetInstance()
        {
            if (instance == null)
            {
                // int.Parse throws if either setting is missing or not an integer.
                int NUM_MSGS = int.Parse(ConfigurationManager.AppSettings["NUM_MSGS"]);
                int MSG_SIZE = int.Parse(ConfigurationManager.AppSettings["MSG_SIZE"]);
                instance = new MessageServer { messages = new string[NUM_MSGS] };
                // With MSG_SIZE 4, index 7 becomes "0007"; longer numbers are left unpadded.
                for (int i = 0; i < NUM_MSGS; i++)
                    instance.messages[i] = i.ToString().PadLeft(MSG_SIZE, '0');
            }
            return instance;
        }

        [OperationContract]
        public string[] GetMessages() => GetInstance().messages;
    }
}
