// The phone's front: starts the app on the headless phone and runs one command a line from standard
// input, printing the screen after each, until "quit".
//   dotnet run --project stubs/Device -- [--data DIR] [--sms FILE]
// --data: the phone's data folder for the app (default: a fresh temporary folder).
// --sms: the phone's SMS inbox, one message a line as FROM<TAB>TEXT, oldest first.
// Commands: dump, back, home, return, start ACTIVITY [key=value ...], sms FROM TEXT, push KEY=VALUE ...,
// locale CULTURE, alarms, fire N, notification N, widget, dialog positive|negative|neutral, dialog item N,
// date Y M D, and the view commands tap V, longtap V, type V TEXT, item V N, drag V W [hold], swipe V left|right,
// menu ID, up, link V URL (V is @id, @id:N or "text").
using System;
using System.IO;
using Android.Headless;

namespace Device
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var data = Path.Combine(Path.GetTempPath(), "evderen-phone-" + Guid.NewGuid().ToString("N"));
            string sms = null;
            for (var n = 0; n + 1 < args.Length; n += 2)
            {
                if (args[n] == "--data")
                {
                    data = args[n + 1];
                }
                else if (args[n] == "--sms")
                {
                    sms = args[n + 1];
                }
            }
            Phone.Start(typeof(EvdeRen.Droid.CKApp).Assembly, data, sms);
            Console.WriteLine(Phone.Dump());
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                Console.WriteLine(Phone.Execute(line));
            }
            Phone.Stop();
        }
    }
}
