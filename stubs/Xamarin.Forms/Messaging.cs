// Stand-in for Xam.Plugins.Messaging: a mail app that can send, and keeps each mail it was handed for the
// host to print and the tests to read.
using System.Collections.Generic;

namespace Plugin.Messaging
{
    public static class CrossMessaging
    {
        public static MessagingImplementation Current { get; } = new MessagingImplementation();
    }

    public class MessagingImplementation
    {
        public EmailMessenger EmailMessenger { get; } = new EmailMessenger();
    }

    public class EmailMessenger
    {
        public static readonly List<(string To, string Subject, string Body)> Sent = new();

        public bool CanSendEmail => true;

        public void SendEmail(string to, string subject, string message) => Sent.Add((to, subject, message));
    }
}
