/*
 * Sends protobuf-encoded requests as HTTP POSTs to a sync server one at a time. CallAsync adds
 * each call to a shared queue, and only the call that finds the queue empty starts running. When a
 * call finishes, its callback gets the CallState holding either the response or the error, and
 * RunNext drops the finished head and starts the next queued call. Subclasses supply Deserialize
 * to turn a response stream into a message for a given method.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.ComponentModel;
using System.Net.Http;
using System.Net.Http.Headers;
using Google.ProtocolBuffers;
namespace Proto;

public class CallCompletedEventArgs : AsyncCompletedEventArgs
{
    public CallCompletedEventArgs(object response, Exception exception, bool cancelled, object userState) :
        base(exception, cancelled, userState)
    {
        // Result is copied only from responses that implement IOperationResult; otherwise it keeps
        // its default.
        var opResult = response as IOperationResult;
        if (opResult != null)
            Result = opResult.Result;
    }

    public Result Result { get; private set; }

    public virtual bool HasResponse { get { return false; } }
}

public class CallState
{
    public object UserState { get; set; }
    public string Method { get; set; }
    public IMessageLite Response { get; set; }
    public IMessageLite RequestData { get; set; }
    public bool Cancelled { get; set; }
    public Exception Error { get; set; }
    public SendOrPostCallback Callback { get; set; }
}

public class ServiceClientBase<T> where T : new()
{
    public const int ServerPort = 80;
    public const string ApiVersion = "/v12";
    /// <summary>
    /// The host can be overridden through the EVDEREN_SERVER environment variable, which is read
    /// once per closed generic type.
    /// </summary>
    public static readonly string ServerAddress = Environment.GetEnvironmentVariable("EVDEREN_SERVER") ?? "sync.moneysync.example";
    protected const int timeout = 120000;

    public string ServiceName;
    public string Url;
    /// <summary>
    /// The head of the queue is the call in flight; entries are removed only by RunNext, under
    /// sync.
    /// </summary>
    protected List<CallState> queue = new List<CallState>();
    protected readonly object sync = new object();

    public ServiceClientBase()
    {
        // For example, a T named SyncServiceClient gives the service name Sync, which is used as a
        // URL segment.
        ServiceName = typeof(T).Name.Replace("ServiceClient", String.Empty);
    }

    #region Protobuf support

    public void CallAsync(string method, IMessageLite  data, object userState, SendOrPostCallback callback)
    {
        var callState = new CallState { Method = method, UserState = userState, Callback = callback, RequestData = data };
        try
        {
            bool first = false;

            lock (sync)
            {
                queue.Add(callState);
                // This is decided under the lock, so only one caller can see a count of one and
                // start the runner.
                first = (queue.Count == 1);
            }

            if (first)
                this.Run(callState);
        }
        catch (Exception e)
        {
            if (callState.Callback != null)
            {
                Console.WriteLine(e);

                callState.Error = e;
                callState.Callback(callState);
            }
            RunNext();
        }
    }

    async void Run(CallState callState)
    {
        try
        {
            using (var httpClient = new HttpClient())
            {
                ByteArrayContent content = null;
                var uri = new Uri("http://" + ServerAddress + ApiVersion + "/" + ServiceName + "/" + callState.Method);
                using (var request = new HttpRequestMessage(HttpMethod.Post, uri))
                {
                    if (callState.RequestData != null)
                    {
                        using (MemoryStream stream = new MemoryStream())
                        {
                            this.Serialize(stream, callState.RequestData, callState.Method);
                            content = new ByteArrayContent(stream.ToArray());
                        }

                        content.Headers.ContentType = new MediaTypeHeaderValue("application/x-protobuf");
                        request.Content = content;
                    }

                    using (var response = await httpClient.SendAsync(request))
                    using (var stream = await response.Content.ReadAsStreamAsync())
                    {
                        // The body is deserialized whatever the HTTP status; any failure,
                        // including the base NotImplementedException, is stored in Error instead
                        // of escaping.
                        callState.Response = Deserialize(stream, callState.Method);

                        if (content != null)
                            content.Dispose();
                    }
                }
            }
        }
        catch (Exception e)
        {
            Console.WriteLine(e);
            callState.Error = e;
        }

        // The callback runs before RunNext, so a call queued from inside it waits behind the
        // remaining entries.
        if (callState.Callback != null)
            callState.Callback.Invoke(callState);

        RunNext();
    }

    private void RunNext()
    {
        CallState callState = null;
        lock (sync)
        {
            if (queue.Count > 0)
                queue.RemoveAt(0);

            if (queue.Count > 0)
                callState = queue[0];
        }

        if (callState != null)
            this.Run(callState);
    }

    protected void Serialize(Stream output, IMessageLite message, string method)
    {
        if (message != null)
        {
            message.WriteTo(output);
        }
    }

    protected virtual IMessageLite Deserialize(Stream stream, string method)
    {
        throw new System.NotImplementedException();
    }



    #endregion Protobuf support
}
