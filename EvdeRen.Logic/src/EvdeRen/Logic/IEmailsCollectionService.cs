/*
 * Requests an email subscription or payment instructions, each reporting a bool through a
 * callback.
 */
using System;

namespace EvdeRen.Logic
{
    public interface IEmailsCollectionService
    {
        void Subscribe(string email, Action<bool> callback);
        void SendAlternativePaymentInstruction(string email, Action<bool> callback);
    }
}
