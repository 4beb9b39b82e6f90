/*
 * Shares to Facebook through the Graph API, using the token of the injected authenticator's saved
 * account. A text share with a link is a form-encoded POST to the me/feed method. An image share
 * is a multipart upload to the photos endpoint, with the caption in the query string. Both request
 * helpers log any exception and return null, and the share methods report failure as false.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net;

using EvdeRen.Data.Common;
using EvdeRen.Logic;
using EvdeRen.Logic.Serialization;

using Newtonsoft.Json;

namespace Logic.Socials
{
    public class FbService : IFbService
    {
        readonly ISocialAuthenticator _authenticator;
        readonly IUrlEncoder _urlEncoder;
        readonly ILogger _logger;
        readonly IJsonSerializer _jsonSerializer;

        public FbService(IFbAuthenticator authenticator, IUrlEncoder urlEncoder, IJsonSerializer jsonSerializer, ILogger logger)
        {
            _authenticator = authenticator;
            _urlEncoder = urlEncoder;
            _jsonSerializer = jsonSerializer;
            _logger = logger;
        }


        #region IFbService implementation

        public bool IsAuthenticated()
        {
            // Expired compares the stored UTC expiry ticks with the current time, so a saved but
            // expired token counts as not authenticated.
            return _authenticator.Account != null && !_authenticator.Account.Expired;
        }

        public void Authenticate(Action<bool> onComplete)
        {
            _authenticator.Authenticate(onComplete);
        }

        public bool TryShare(string text, string link)
        {
            text = _urlEncoder.Encode(text, System.Text.Encoding.UTF8);
            // With no saved account, the request is still sent, with an empty token.
            var token = _authenticator.Account != null ? _authenticator.Account.Token : string.Empty;
            
            var parameters = new Dictionary<string, object>
            {
                { "message", text },
                { "link", _urlEncoder.Encode(link, System.Text.Encoding.UTF8) }
            };
            
            var result = CallPostMethod("me/feed/", "v2.5", parameters, token);
            
            // Any response body counts as success; a failed request shows up as a null result from
            // CallPostMethod.
            return result != null;
        }

        public bool TryShare(string text, string link, byte[] image)
        {
            text = _urlEncoder.Encode(text, System.Text.Encoding.UTF8);
            var token = _authenticator.Account != null ? _authenticator.Account.Token : string.Empty;
            
            // Only the image and the encoded text, which becomes the caption, are sent.
            var resultPhoto = CallUploadImageMethod(image, text, token);
            UploadImageResult uploadImageResult = _jsonSerializer.DeserializeObject<UploadImageResult>(resultPhoto);
            // Fails when the upload reply gives no result object; its id fields are not otherwise
            // checked.
            if (uploadImageResult == null)
                return false;
            
            return true;
        }

        #endregion
        
        string CallUploadImageMethod(byte[] image, string text, string accessToken)
        {
            try 
            {
                // A fresh GUID per request makes it very unlikely that the boundary string occurs
                // inside the image bytes.
                var boundary = string.Format("--{0}", Guid.NewGuid());
                
                // The token and the already encoded caption travel in the query string, not in the
                // form body.
                var apiUrl = string.Format(
                    "https://graph.facebook.com/v2.5/me/photos?access_token={0}&caption={1} ", 
                    accessToken, text);
                
                var request = WebRequest.Create(apiUrl) as HttpWebRequest;
                request.Method = "POST";
                // Form-shared MIME content-type including boundary marker
                request.ContentType = string.Format("multipart/form-data; boundary={0}", boundary);
                
                // A single file part named photo; its header block ends with an empty line before
                // the raw image bytes.
                var formsPreamble = string.Format(
                    "--{0}\r\nContent-Disposition: form-data; name=\"photo\"; filename=\"photo.jpg\"\r\nContent-Type: application/octet-stream\r\n\r\n",
                    boundary);
                // The CRLF after the file bytes separates them from the closing boundary line.
                var afterFileBytes = System.Text.Encoding.UTF8.GetBytes("\r\n");
                
                // form termination marker
                var formsEpilogue = string.Format("--{0}--\r\n\r\n", boundary);
                
                // Get the request stream ready to send the image
                using (var requestStream = request.GetRequestStream())
                {
                    // write the preamble, jpg, after-file, terminator in order
                    requestStream.Write(System.Text.Encoding.UTF8.GetBytes(formsPreamble), 0, System.Text.Encoding.UTF8.GetBytes(formsPreamble).Length);
                    requestStream.Write(image, 0, image.Length);
                    requestStream.Write(afterFileBytes, 0, afterFileBytes.Length);
                    requestStream.Write(System.Text.Encoding.UTF8.GetBytes(formsEpilogue), 0, System.Text.Encoding.UTF8.GetBytes(formsEpilogue).Length);
                }
                
                // send the request, read the response
                using (HttpWebResponse sendResponse = (HttpWebResponse)request.GetResponse())
                using (var responseReader = new StreamReader(sendResponse.GetResponseStream()))
                {
                    // Returns the raw JSON reply for TryShare to deserialize.
                    return responseReader.ReadToEnd();
                }
            } 
            catch(Exception ex) 
            {
                _logger.Report(ex, "VK upload image exception");
                return null;
            }
        }
        
        string CallPostMethod(string methodName, string apiVersion, Dictionary<string, object> parameters, string accessToken)
        {
            try 
            {
                // Values are joined without encoding, which is why TryShare encodes the message
                // and the link before calling. For example, message M and link L give
                // "message=M&link=L".
                string requestString = string.Join("&", parameters.Select(x => string.Format("{0}={1}", x.Key, x.Value)));
                // The token is appended last as an ordinary form field.
                requestString = string.Format("{0}&access_token={1}", requestString, accessToken);
                
                var apiUrl = string.Format("https://graph.facebook.com/{0}/{1}", apiVersion, methodName);
                
                using (var client = new WebClient())
                {
                    // UploadString sends the request string as the POST body and returns the reply
                    // as a string.
                    var result = client.UploadString(apiUrl, requestString);
                    
                    return result;
                }
            }
            catch (Exception ex)
            {
                _logger.Report(ex, "Facebook API exception");
                return null;
            }
        }
                
        #region Helpers

        /// <summary>
        /// Maps the photo upload reply; TryShare only checks that a result object was produced.
        /// </summary>
        class UploadImageResult
        {
            [JsonProperty("id")]
            public string Id {get;set;}

            [JsonProperty("post_id")]
            public string PosId {get;set;}
        }
        #endregion
    }
}
