/*
 * Holds a saved social network token, with its expiry stored as absolute UTC ticks.
 */
using System;

namespace Logic.Socials
{
    public class SocialAccount
    {
        public SocialAccount()
        {
        }

        public SocialServiceType Type { get; set; }

        public string Token { get; set; }

        public long ExpiredDate { get; set; }

        /// <summary>
        /// The exact expiry tick already counts as expired.
        /// </summary>
        public bool Expired { get { return DateTime.UtcNow.Ticks >= this.ExpiredDate; } }
    }
}
