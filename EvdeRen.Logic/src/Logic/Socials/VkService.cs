/*
 * Shares posts to a VK wall through the VK API, using the token saved for the injected
 * authenticator's account. A text share is a single wall.post call with the link as its
 * attachment. An image share chains four calls: it asks for an upload server, uploads the image
 * there as multipart form data, saves it with photos.saveWallPhoto, and then calls wall.post with
 * the saved photo and the link attached. CallMethod and CallUploadImageMethod log exceptions and
 * return null. Most steps turn a null reply, or a reply without a response field, into false.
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
    public class VkService : IVkService
    {
        readonly ISocialAuthenticator _authenticator;
        readonly IUrlEncoder _urlEncoder;
        readonly IJsonSerializer _jsonSerializer;
        readonly ILogger _logger;

        public VkService(IVkAuthenticator authenticator, IUrlEncoder urlEncoder, IJsonSerializer jsonSerializer, ILogger logger)
        {
            _authenticator = authenticator;
            _urlEncoder = urlEncoder;
            _jsonSerializer = jsonSerializer;
            _logger = logger;
        }

        #region ISocialService implementation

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
            link = _urlEncoder.Encode(link, System.Text.Encoding.UTF8);
            // With no saved account, the request is still sent, with an empty token.
            var token = _authenticator.Account != null ? _authenticator.Account.Token : string.Empty;

            // All three values go into the query string built by CallMethod, the token included.
            var parameters = new Dictionary<string, object>
            {
                { "message", text },
                { "attachments", link },
                { "access_token", token }
            };

            var resultWall = CallMethod("wall.post", parameters);
            // A reply without a response field, such as an error object, counts as failure.
            if (resultWall == null || _jsonSerializer.DeserializeObject<VkResult<object>>(resultWall)?.Response == null)
                return false;
            
            return true;
        }

        public bool TryShare(string text, string link, byte[] image)
        {
            // Both values are encoded before the wall.post call puts them into its query string.
            text = UrlEncoder.UrlEncode(text, System.Text.Encoding.UTF8);
            link = UrlEncoder.UrlEncode(link, System.Text.Encoding.UTF8);
            var token = _authenticator.Account != null ? _authenticator.Account.Token : string.Empty;
            
            var parameters = new Dictionary<string, object>
            {
                { "access_token", token }
            };
            
            // Step one asks for a wall upload URL; the token is the only parameter.
            var result = CallMethod("photos.getWallUploadServer", parameters);
            if (result == null)
                return false;
            var getWallUploadServerResult = _jsonSerializer.DeserializeObject<VkResult<GetWallUploadServerResponse>>(result);
            if (getWallUploadServerResult?.Response == null)
                return false;
            
            // Step two posts the image bytes to that URL. The reply carries the server, photo and
            // hash values that the next step needs.
            result = CallUploadImageMethod(getWallUploadServerResult.Response.UploadUrl, image);
            if (result == null)
                return false;
            var imageResult = _jsonSerializer.DeserializeObject<UploadImageResult>(result);
            
            // Step three passes the three upload values back unchanged so the photo is stored for
            // use on the wall.
            parameters = new Dictionary<string, object>
            {
                { "photo", imageResult.Photo },
                { "server", imageResult.Server },
                { "hash", imageResult.Hash },
                { "access_token", token }
            };
            
            result = CallMethod("photos.saveWallPhoto", parameters);
            var savePhotoResult = _jsonSerializer.DeserializeObject<VkResult<SaveImageResponse[]>>(result);
            if (savePhotoResult?.Response == null)
                return false;
            
            // The attachments are the saved photo's id and the link, joined by a comma. For
            // example, id A and encoded link L give "A,L". With an empty response array, only the
            // link is attached.
            string attachments = savePhotoResult.Response.Any() ? string.Format(
                "{0},{1}", savePhotoResult.Response.First().Id, link) : link;
            
            parameters = new Dictionary<string, object>
            {
                { "message", text },
                { "attachments", attachments },
                { "access_token", token }
            };
            
            // Step four posts the message with its attachments; success again depends on the reply
            // having a response field.
            var resultWall = CallMethod("wall.post", parameters);
            
            return resultWall != null && _jsonSerializer.DeserializeObject<VkResult<object>>(resultWall)?.Response != null;
        }

        #endregion
        
        string CallMethod(string methodName, Dictionary<string, object> parameters)
        {
            try 
            {
                // Values are inserted as given, so callers encode the text and links beforehand.
                // For example, message M and token T give "message=M&access_token=T".
                string requestString = string.Join("&", parameters.Select(x => string.Format("{0}={1}", x.Key, x.Value)));
                
                var apiUrl = string.Format(
                    "https://api.vk.com/method/{0}?{1}", 
                    methodName, requestString);
                
                using (var client = new WebClient())
                {
                    // DownloadData sends a GET request; the bytes are decoded as UTF-8 so that
                    // non-ASCII text in replies is read correctly.
                    var result = client.DownloadData(apiUrl);
                    var str = System.Text.Encoding.UTF8.GetString(result);
                    
                    return str;
                }
            } 
            catch(Exception ex) 
            {
                _logger.Report(ex, "VK api exception");
                return null;
            }
        }

        string CallUploadImageMethod(string uploadServerUrl, byte[] image)
        {
            try 
            {
                // A fresh GUID per request makes it very unlikely that the boundary string occurs
                // inside the image bytes.
                var boundary = string.Format("--{0}", Guid.NewGuid());
                var request = WebRequest.Create(uploadServerUrl) as HttpWebRequest;
                request.Method = "POST";
                // Form-shared MIME content-type including boundary marker
                request.ContentType = string.Format("multipart/form-data; boundary={0}", boundary);
                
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
                using (var responseReader = new System.IO.StreamReader(sendResponse.GetResponseStream()))
                {
                    // Returns the upload server's raw JSON reply for TryShare to deserialize.
                    return responseReader.ReadToEnd();
                }
            } 
            catch(Exception ex) 
            {
                _logger.Report(ex, "VK upload image exception");
                return null;
            }
        }

        #region Helpers

        /// <summary>
        /// Wraps the response field of a VK method reply; T is the shape of that field for each
        /// call.
        /// </summary>
        class VkResult<T>
        {
            [JsonProperty("response")]
            public T Response { get; set; }
        }

        /// <summary>
        /// Only UploadUrl is read by TryShare.
        /// </summary>
        class GetWallUploadServerResponse
        {
            [JsonProperty("upload_url")]
            public string UploadUrl { get; set; }

            [JsonProperty("aid")]
            public string AlbumId { get; set; }

            [JsonProperty("mid")]
            public string UserId { get; set; }
        }

        /// <summary>
        /// Values returned by the upload server and passed unchanged to photos.saveWallPhoto.
        /// </summary>
        class UploadImageResult
        {
            [JsonProperty("server")]
            public string Server { get; set; }

            [JsonProperty("photo")]
            public string Photo { get; set; }

            [JsonProperty("hash")]
            public string Hash { get; set; }
        }

        /// <summary>
        /// Only the first item's Id is used, as the photo attachment.
        /// </summary>
        class SaveImageResponse
        {
            [JsonProperty("id")]
            public string Id { get; set; }
        }

        #endregion
    }
}
