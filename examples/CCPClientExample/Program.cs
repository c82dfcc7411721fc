// Connects the module EXAMPLE to the CCP router with one intercept rule, sends a message with an
// attachment to the module SECOND and one to itself, receives what comes back, removes the rule
// and disconnects.   Usage: CCPClientExample IP PORT
using System;
using CCPClient;

class Program
{
    static int Main(string[] args)
    {
        CCPClientPrimitive client = new CCPClientPrimitive("EXAMPLE");
        client.setIPAndPort(args[0], int.Parse(args[1]));
        // Copies of everything sent to SECOND come to this module too.
        client.addIRule("SECOND", "", "");
        client.setShouldPurgeQ(true);
        client.setShouldRemoveRules(true);
        if (client.connectToCCP() == null)
        {
            Console.WriteLine("Could not connect to the CCP router");
            return 1;
        }
        byte[] attachment = CCPHelpers.convertMessageStringToByteArray("hello");
        client.sendMessageViaCCP(new Message("SECOND", "EXAMPLE", "GREETING", "NONE", attachment));
        client.sendMessageViaCCP(new Message("EXAMPLE", "EXAMPLE", "NOTE", "NONE", attachment));
        for (int i = 0; i < 2; i++)
        {
            Message received = client.receiveMessageFromCCP();
            Console.WriteLine("Received " + received.getType() + " to " + received.getTo() + " from " + received.getFrom() +
                ": " + CCPHelpers.convertByteArraytoString(received.getMarAttachment()));
        }
        client.removeIRule("SECOND", "", "");
        Console.WriteLine("Rules left: " + client.getIRules().Count);
        Console.WriteLine("Disconnected: " + client.disconnectFromCCP());
        return 0;
    }
}
