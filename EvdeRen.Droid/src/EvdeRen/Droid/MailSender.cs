using Android.App;
using Android.Content;

namespace EvdeRen.Droid
{
    // Opens the mail app on a new message; a given attachment (export, dump) is written to the app's
    // files as a CSV file and attached.
    public class MailSender : IMailSender
    {
        private const string AttachmentFileName = "export.csv";

        public void Send(string subject, string message, string attachment, string toEmail, Activity activity)
        {
            var intent = new Intent(Intent.ActionSend);
            intent.SetType("message/rfc822");
            intent.PutExtra(Intent.ExtraEmail, new[] { toEmail });
            intent.PutExtra(Intent.ExtraSubject, subject);
            intent.PutExtra(Intent.ExtraText, message);

            if (!string.IsNullOrEmpty(attachment))
            {
                var file = new Java.IO.File(activity.FilesDir, AttachmentFileName);
                System.IO.File.WriteAllText(file.Path, attachment);
                intent.PutExtra(Intent.ExtraStream, Android.Net.Uri.FromFile(file));
            }

            activity.StartActivity(Intent.CreateChooser(intent, subject));
        }
    }
}
