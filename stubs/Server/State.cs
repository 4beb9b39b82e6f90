// Stands for the backend's database: users, sessions, synced records, kept SMS, subscriptions and sent mail, in one JSON file.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace EvdeRen.Backend
{
    public class State
    {
        public List<User> Users = new List<User>();

        public Dictionary<string, string> Sessions = new Dictionary<string, string>();

        public List<KeptSms> Sms = new List<KeptSms>();

        public Dictionary<string, string> Subscribers = new Dictionary<string, string>();

        public List<Mail> Outbox = new List<Mail>();

        public long LastStamp;

        [JsonIgnore]
        public string Path;

        public static State Load(string path)
        {
            State state = File.Exists(path) ? JsonConvert.DeserializeObject<State>(File.ReadAllText(path)) : new State();
            state.Path = path;
            return state;
        }

        public void Save()
        {
            File.WriteAllText(Path + ".tmp", JsonConvert.SerializeObject(this, Formatting.Indented));
            File.Move(Path + ".tmp", Path, true);
        }

        /// <summary>
        /// UTC ticks, strictly increasing from call to call: the server's change counter.
        /// </summary>
        public long NextStamp()
        {
            LastStamp = Math.Max(DateTime.UtcNow.Ticks, LastStamp + 1);
            return LastStamp;
        }

        public User FindByEmail(string email)
        {
            return Users.Find(u => u.Email == Normalize(email));
        }

        public User FindBySession(string sessionKey)
        {
            string userId;
            return Sessions.TryGetValue(sessionKey, out userId) ? Users.Find(u => u.Id == userId) : null;
        }

        public string OpenSession(User user)
        {
            string key = Guid.NewGuid().ToString("N");
            Sessions[key] = user.Id;
            return key;
        }

        public void Send(string to, string subject, string body)
        {
            Outbox.Add(new Mail { To = to, Subject = subject, Body = body, Date = DateTime.UtcNow });
            Console.WriteLine("mail to {0}: {1}", to, subject);
        }

        public static string Normalize(string email)
        {
            return (email ?? string.Empty).Trim().ToLowerInvariant();
        }
    }

    public class User
    {
        public string Id;
        public string Email;
        public byte[] Salt;
        public byte[] PasswordHash;
        public byte[] Settings;
        public long SettingsStamp;
        public Dictionary<string, SyncedRecord> Categories = new Dictionary<string, SyncedRecord>();
        public Dictionary<string, SyncedRecord> Transactions = new Dictionary<string, SyncedRecord>();
        public Dictionary<string, SyncedRecord> Tags = new Dictionary<string, SyncedRecord>();
        public Dictionary<string, SyncedRecord> Repeatings = new Dictionary<string, SyncedRecord>();
    }

    /// <summary>
    /// One record as the client sent it (its message bytes, required fields completed), with its own
    /// timestamp and the server's stamp of the sync that stored it.
    /// </summary>
    public class SyncedRecord
    {
        public long Timestamp;
        public long Stamp;
        public byte[] Data;
    }

    public class KeptSms
    {
        public string Uid;
        public string BankUid;
        public string Message;
        public string CategoryUid;
        public int Status;
        public double Amount;
        public string Currency;
        public int Type;
        public string ChosenCategoryUid;
        public string Merchant;
        public DateTime Received;
    }

    public class Mail
    {
        public string To;
        public string Subject;
        public string Body;
        public DateTime Date;
    }
}
