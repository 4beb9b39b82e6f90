/*
 * Sends a mail with subject, message, attachment and recipient through an activity.
 */
using Android.App;

namespace EvdeRen.Droid
{
    public interface IMailSender
    {
        void Send(string subject, string message, string attachment, string toEmail, Activity activity);
    }
}
