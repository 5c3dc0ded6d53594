// The phone as a program: shows the page on show, then any alert, mail or opened address, and reads
// commands: tap NAME-OR-TEXT, type TEXT, wait SECONDS, quit.
using System;
using System.Globalization;
using Plugin.Messaging;
using Xamarin.Forms;

namespace DrinkingGame.Droid
{
    public static class Program
    {
        static int alertsShown, mailsShown, urisShown;

        public static void Main()
        {
            MainActivity.Start();
            Show();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var parts = line.Trim().Split(' ', 2);
                var argument = parts.Length > 1 ? parts[1] : "";
                switch (parts[0])
                {
                    case "quit":
                        return;
                    case "tap":
                        if (!Phone.Tap(argument))
                            Console.WriteLine($"nothing to tap named {argument}");
                        break;
                    case "type":
                        if (!Phone.Type(argument))
                            Console.WriteLine("no entry on show");
                        break;
                    case "wait":
                        Clock.Advance(TimeSpan.FromSeconds(double.Parse(argument, CultureInfo.InvariantCulture)));
                        break;
                    default:
                        Console.WriteLine("commands: tap NAME-OR-TEXT, type TEXT, wait SECONDS, quit");
                        continue;
                }
                Show();
            }
        }

        static void Show()
        {
            Console.WriteLine(Phone.Screen());
            for (; alertsShown < Page.Alerts.Count; alertsShown++)
                Console.WriteLine($"ALERT {Page.Alerts[alertsShown].Title}: {Page.Alerts[alertsShown].Message} [{Page.Alerts[alertsShown].Cancel}]");
            for (; mailsShown < EmailMessenger.Sent.Count; mailsShown++)
                Console.WriteLine($"MAIL to {EmailMessenger.Sent[mailsShown].To}, subject {EmailMessenger.Sent[mailsShown].Subject}:\n{EmailMessenger.Sent[mailsShown].Body}");
            for (; urisShown < Device.OpenedUris.Count; urisShown++)
                Console.WriteLine($"OPEN {Device.OpenedUris[urisShown]}");
            Console.WriteLine();
        }
    }
}
