/*
 * A holder for one WCF Message, kept in a public field that callers set and read directly.
 */
using System.ServiceModel.Channels;

namespace WebCompanionInstaller
{
    class StateMessage
    {
        public Message Message;
    }
}
