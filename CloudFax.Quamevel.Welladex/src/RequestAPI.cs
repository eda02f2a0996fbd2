/*
 * Sends HTTP requests with HttpWebRequest and attaches credentials stored in instance fields,
 * which callers fill through the setters or SetAuthInfo before making requests. Most signed
 * overloads append "?cno=" plus any parameters to both the url and the signed queryString. They
 * take one Unix-seconds timestamp and one fresh GUID transaction id, and use them in the
 * timestamp, transaction-id, quamevel-sign and device-sign headers, so the headers always match
 * what was signed. Every request method sets UserAgent from the SOFTWARENAME setting and returns
 * the response body. All but NonAuthPostRequest also report the numeric status through an out
 * parameter. A WebException is logged through ClsError and becomes the error response's body and
 * status, or an empty body and empty status when no reply arrived; the helpers at the end handle
 * form encoding, multipart assembly, AES and hashing.
 */
using CloudFax.Quamevel.Framework;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// Keeps one set of credentials per instance as plain fields that are read each time a request
    /// is built, so a setter call affects every later request made through the same instance.
    /// </summary>
    class RequestAPI
    {

        /// <summary>
        /// Sent as "Bearer " followed by this value in the Authorization header of the signed
        /// requests; it stays empty until a setter assigns it.
        /// </summary>
        private string _authorization = string.Empty;
        /// <summary>
        /// Sent verbatim as the device-token header and also hashed with the timestamp inside
        /// GetDeviceSign to form that signature's HMAC key, so the header and the signature always
        /// come from the same value.
        /// </summary>
        private string _deviceToken = string.Empty;
        /// <summary>
        /// Not sent as plain text: the software-user-Id header carries its AESEncrypt form, and
        /// GetDeviceSign appends the plain value to the message it signs.
        /// </summary>
        private string _softwareUserId = string.Empty;
        /// <summary>
        /// Appended as "?cno=" to the url and to the signed queryString by most overloads; the
        /// later POST overloads also send it as a separate cno header.
        /// </summary>
        private string _cno = string.Empty;
        /// <summary>
        /// Seed for the quamevel-sign HMAC key; GetQuamevelSign hashes it together with the
        /// timestamp, so the same hash key produces a different HMAC key every second.
        /// </summary>
        private string _hashkey = string.Empty;

        /// <summary>
        /// Key that AESEncrypt uses for the software-user-Id header. Its UTF-8 byte count sets the
        /// AES key length, so it must encode to 16, 24 or 32 bytes; any other length makes
        /// encryption fail and the header is sent empty.
        /// </summary>
        private string _key = "YOUR_AES_KEY_16B";

        /// <summary>
        /// Monitor used only by the IsUnReadRowCount PostRequest overload. It covers id selection
        /// and the whole network round trip, so calls to that overload on one instance run strictly
        /// one at a time.
        /// </summary>
        private object lockobj = new object();
        /// <summary>
        /// Last transaction id sent by the locked overload; the next locked call compares its new
        /// id against it so that two consecutive locked calls never share an id.
        /// </summary>
        private string _transactionId = string.Empty;

        private string _ts = string.Empty;

        public void SetAuthorization(string authorization)
        {
            _authorization = authorization;
        }

        public void SetDeviceToken(string deviceToken)
        {
            _deviceToken = deviceToken;
        }

        public void SetSoftwareUserId(string softwareUserId)
        {
            _softwareUserId = softwareUserId;
        }

        public void SetCNO(string cno)
        {
            _cno = cno;
        }

        public void SetHashKey(string hashkey)
        {
            _hashkey = hashkey;
        }

        /// <summary>
        /// Has the same effect as calling the five setters in turn. No value is checked, and
        /// requests that start afterwards read whatever values are current.
        /// </summary>
        public void SetAuthInfo(string authorization, string deviceToken, string softwareUserId, string cno, string hashkey)
        {
            _authorization = authorization;
            _deviceToken = deviceToken;
            _softwareUserId = softwareUserId;
            _cno = cno;
            _hashkey = hashkey;
        }

        /// <summary>
        /// The getters return the stored strings exactly as set, or an empty string when the
        /// matching setter was never called.
        /// </summary>
        public string GetAuthorization()
        {
            return _authorization;
        }

        public string GetDeviceToken()
        {
            return _deviceToken;
        }

        public string GetCNO()
        {
            return _cno;
        }

        public string GetSoftwareUserId()
        {
            return _softwareUserId;
        }

        public string GetHashKey()
        {
            return _hashkey;
        }

        /// <summary>
        /// Signed GET that puts requestData into the query string rather than a body. With
        /// queryString "/v1/list", cno "C1" and requestData {"page":2,"q":"abc"}, both the signed
        /// string and the url end in "?cno=C1&amp;page=2&amp;q=abc". Values come from
        /// JToken.ToString and are not URL-encoded, so reserved characters or nested objects reach
        /// the URL as raw text.
        /// </summary>
        public string GetRequest(string url, string queryString, JObject requestData, out string statuscode)
        {
            string result = string.Empty;
            string timeStamp = string.Empty;
            string transactionId = string.Empty;
            string wsSign = string.Empty;
            string parameters = string.Empty;

            // Parameters follow the JObject's property order, and both signatures are computed
            // over the resulting string, so changing the order changes quamevel-sign and
            // device-sign.
            foreach (JProperty jp in requestData.Properties())
            {
                string name = jp.Name;
                JToken value = jp.Value;
                parameters += $"&{name}={value}";
            }

            // The timestamp and transaction id are generated once and reused in both signatures
            // and in the headers; generating either again later would make the headers disagree
            // with what was signed.
            timeStamp = GetTimeStamp();
            transactionId = GetTransactionId();
            // queryString and url get the identical suffix so the signed text matches the query
            // that is actually requested; only queryString is passed to the signers.
            queryString = queryString + "?cno=" + _cno + parameters;
            url = url + "?cno=" + _cno + parameters;
            wsSign = GetQuamevelSign(timeStamp, _hashkey, queryString, transactionId);

            try
            {
                // Only WebException is caught below, so a malformed url makes Create throw
                // straight to the caller without logging.
                HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(url);

                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Headers.Add("Authorization", "Bearer " + _authorization);

                httpWebRequest.Headers.Add("device-token", _deviceToken);
                // GetDeviceSign reads _deviceToken and _softwareUserId at this moment, so
                // device-token, device-sign and software-user-Id all reflect the same field
                // values.
                httpWebRequest.Headers.Add("device-sign", GetDeviceSign(queryString, timeStamp));
                // When AESEncrypt fails it returns an empty string, and the header is then sent
                // empty rather than the request being aborted.
                httpWebRequest.Headers.Add("software-user-Id", AESEncrypt(_softwareUserId, _key));

                httpWebRequest.Headers.Add("timestamp", timeStamp);
                httpWebRequest.Headers.Add("transaction-id", transactionId);
                httpWebRequest.Headers.Add("quamevel-sign", wsSign);

                // Lets the request answer an authentication challenge with the current Windows
                // user's credentials; this is independent of the Bearer header.
                httpWebRequest.UseDefaultCredentials = true;
                httpWebRequest.UserAgent = ClsUtil.ReadAppSetting("SOFTWARENAME");

                // GetResponse throws WebException for error statuses such as 401 or 500, so this
                // block only sees success codes; casting the enum gives the number, for example
                // HttpStatusCode.OK becomes "200".
                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    statuscode = ((int)response.StatusCode).ToString();

                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        result = sr.ReadToEnd();
                    }
                }

                return result;
            }
            catch (WebException ex)
            {                
                // Logging comes before the response is inspected, so every WebException is
                // recorded whether or not the server replied.
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                // A null Response means no HTTP reply arrived, for example on a refused connection
                // or a timeout. The caller then gets statuscode "" and an empty body, which sets
                // it apart from a server error, whose body and numeric code are returned here.
                if (ex.Response != null)
                {
                    HttpWebResponse response = (HttpWebResponse)ex.Response;

                    StreamReader sr = new StreamReader(response.GetResponseStream());

                    statuscode = ((int)response.StatusCode).ToString();
                    return sr.ReadToEnd();
                }
                else
                {
                    statuscode = "";
                    return result;
                }
            }
        }

        /// <summary>
        /// Unsigned GET: it carries no Bearer, device or signature headers, only the user agent and
        /// default Windows credentials, and the url is requested exactly as passed.
        /// </summary>
        public string GetRequest(string url, string requestData, out string statuscode)
        {
            string result = string.Empty;
            var data = Encoding.UTF8.GetBytes(requestData);

            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(url);

                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                httpWebRequest.UseDefaultCredentials = true;
                httpWebRequest.UserAgent = ClsUtil.ReadAppSetting("SOFTWARENAME");

                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    statuscode = ((int)response.StatusCode).ToString();

                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        result = sr.ReadToEnd();
                    }
                }

                return result;
            }
            catch (WebException ex)
            {                
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                if (ex.Response != null)
                {
                    HttpWebResponse response = (HttpWebResponse)ex.Response;

                    StreamReader sr = new StreamReader(response.GetResponseStream());

                    statuscode = ((int)response.StatusCode).ToString();
                    return sr.ReadToEnd();
                }
                else
                {
                    statuscode = "";
                    return result;
                }
            }
        }

        /// <summary>
        /// Unsigned GET that builds its query from the dictionary without URL encoding. For
        /// {"id":"7","type":"A"} the request goes to url + "/?id=7&amp;type=A", and an empty
        /// dictionary gives url + "/?".
        /// </summary>
        public string GetRequest(string url, Dictionary<string, string> requestData, out string statuscode)
        {
            string result = string.Empty;
            string postData = string.Empty;

            postData = PostStringNotURLEncoding(requestData);
            // PostStringNotURLEncoding leaves a '&' after every pair, so the last character is
            // dropped; the length check keeps an empty result from calling Substring with a length
            // of -1.
            if (postData.Length > 0)
                postData = postData.Substring(0, postData.Length - 1);
            url = url + "/?" + postData;

            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(url);

                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.UseDefaultCredentials = true;
                httpWebRequest.UserAgent = ClsUtil.ReadAppSetting("SOFTWARENAME");

                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    statuscode = ((int)response.StatusCode).ToString();

                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        result = sr.ReadToEnd();
                    }
                }

                return result;
            }
            catch (WebException ex)
            {                
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                if (ex.Response != null)
                {
                    HttpWebResponse response = (HttpWebResponse)ex.Response;

                    StreamReader sr = new StreamReader(response.GetResponseStream());

                    statuscode = ((int)response.StatusCode).ToString();
                    return sr.ReadToEnd();
                }
                else
                {
                    statuscode = "";
                    return result;
                }
            }

        }

        #region NonAuth REQUEST

        /// <summary>
        /// Unsigned GET whose only credential is a signature header computed by the caller. It
        /// sends no Bearer, device or quamevel headers and no default credentials, and the url is
        /// used as given.
        /// </summary>
        public string NonAuthGetRequest(string url, string requestData, string signature, out string statuscode)
        {
            string result = string.Empty;
            string postData = string.Empty;

            var data = Encoding.UTF8.GetBytes(requestData);

           
            
                try
                {
                    HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(url);

                    httpWebRequest.Method = "GET";
                    httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                    httpWebRequest.Headers.Add("signature", signature);
                    httpWebRequest.UserAgent = ClsUtil.ReadAppSetting("SOFTWARENAME");

                    using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                    {
                        statuscode = ((int)response.StatusCode).ToString();

                        using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                        {
                            result = sr.ReadToEnd();
                        }
                    }

                    return result;
                }
                catch (WebException ex)
                {                 
                    using (ClsError objError = new ClsError())
                    {
                        objError.ErrorLogFileSave(ex);
                    }

                    if (ex.Response != null)
                    {
                        HttpWebResponse response = (HttpWebResponse)ex.Response;

                        StreamReader sr = new StreamReader(response.GetResponseStream());

                        statuscode = ((int)response.StatusCode).ToString();
                        return sr.ReadToEnd();
                    }
                    else
                    {
                        statuscode = "";
                        return result;
                    }
                }                     
        }
        #endregion

        #region POST REQUEST
        /// <summary>
        /// Signed form POST with a reduced header set: Authorization, timestamp, transaction-id and
        /// quamevel-sign only, with no device headers and no cno. The url and queryString are used
        /// exactly as passed, so keeping them consistent is up to the caller.
        /// </summary>
        public string PostRequest(string url, string requestData, string queryString, bool IsSoftware, out string statuscode)
        {
            string result = string.Empty;
            string timeStamp = string.Empty;
            string transactionId = string.Empty;
            string wsSign = string.Empty;

            // ContentLength uses this UTF-8 byte count, not the string length; for example "a=é"
            // is 3 characters but 4 bytes.
            var data = Encoding.UTF8.GetBytes(requestData);

            timeStamp = GetTimeStamp();
            transactionId = GetTransactionId();
            // Signed before the request object exists, so the signature covers only the caller's
            // queryString, the timestamp and the transaction id, never the body.
            wsSign = GetQuamevelSign(timeStamp, _hashkey, queryString, transactionId);

            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(url);

                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                httpWebRequest.ContentLength = data.Length;
                httpWebRequest.Headers.Add("Authorization", "Bearer " + _authorization);

                httpWebRequest.Headers.Add("timestamp", timeStamp);
                httpWebRequest.Headers.Add("transaction-id", transactionId);
                httpWebRequest.Headers.Add("quamevel-sign", wsSign);

                httpWebRequest.UseDefaultCredentials = true;
                httpWebRequest.UserAgent = ClsUtil.ReadAppSetting("SOFTWARENAME");

                // The body must be written and the stream closed before GetResponse, and the
                // number of bytes written has to equal ContentLength set above or the write
                // throws.
                Stream reqStream = httpWebRequest.GetRequestStream();
                reqStream.Write(data, 0, data.Length);
                reqStream.Close();

                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    statuscode = ((int)response.StatusCode).ToString();

                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        result = sr.ReadToEnd();
                    }
                }

                return result;
            }
            catch (WebException ex)
            {                
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                if (ex.Response != null)
                {
                    HttpWebResponse response = (HttpWebResponse)ex.Response;

                    StreamReader sr = new StreamReader(response.GetResponseStream());

                    statuscode = ((int)response.StatusCode).ToString();
                    return sr.ReadToEnd();
                }
                else
                {
                    statuscode = "";
                    return result;
                }
            }
        }

        /// <summary>
        /// Signed JSON POST with the full header set. cno goes into the url, into the signed
        /// queryString and into its own header, and the body is the compact serialization of
        /// requestData.
        /// </summary>
        public string PostRequest(string url, string queryString, JObject requestData, out string statuscode)
        {
            string result = string.Empty;
            string timeStamp = string.Empty;
            string transactionId = string.Empty;
            string wsSign = string.Empty;

            // SerializeObject produces compact JSON with no indentation, for example
            // {"a":1,"b":"x"}, which is 15 bytes in UTF-8 and sets ContentLength accordingly.
            var data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(requestData).ToString());

            timeStamp = GetTimeStamp();
            transactionId = GetTransactionId();

            // No requestData values go into the query here, unlike the GET overload; the signed
            // string is just the caller's path plus "?cno=" and the number.
            queryString = queryString + "?cno=" + _cno;
            url = url + "?cno=" + _cno;

            wsSign = GetQuamevelSign(timeStamp, _hashkey, queryString, transactionId);

            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(url);

                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = data.Length;
                httpWebRequest.Headers.Add("Authorization", "Bearer " + _authorization);

                httpWebRequest.Headers.Add("device-token", _deviceToken);
                httpWebRequest.Headers.Add("device-sign", GetDeviceSign(queryString, timeStamp));
                httpWebRequest.Headers.Add("software-user-Id", AESEncrypt(_softwareUserId, _key));

                httpWebRequest.Headers.Add("timestamp", timeStamp);
                httpWebRequest.Headers.Add("cno", _cno);
                httpWebRequest.Headers.Add("transaction-id", transactionId);
                httpWebRequest.Headers.Add("quamevel-sign", wsSign);

                httpWebRequest.UseDefaultCredentials = true;
                httpWebRequest.UserAgent = ClsUtil.ReadAppSetting("SOFTWARENAME");

                Stream reqStream = httpWebRequest.GetRequestStream();
                reqStream.Write(data, 0, data.Length);
                reqStream.Close();

                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    statuscode = ((int)response.StatusCode).ToString();

                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        result = sr.ReadToEnd();
                    }
                }

                return result;
            }
            catch (WebException ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                if (ex.Response != null)
                {
                    HttpWebResponse response = (HttpWebResponse)ex.Response;

                    StreamReader sr = new StreamReader(response.GetResponseStream());

                    statuscode = ((int)response.StatusCode).ToString();
                    return sr.ReadToEnd();
                }
                else
                {
                    statuscode = "";
                    return result;
                }
            }
        }

        /// <summary>
        /// Same request as the JObject overload, but the id check and the entire send and receive
        /// run under lockobj, so concurrent callers of this overload wait for one another,
        /// including through network delays and timeouts.
        /// </summary>
        public string PostRequest(string url, string queryString, JObject requestData, bool IsUnReadRowCount, out string statuscode)
        {
            string result = string.Empty;
            string timeStamp = string.Empty;
            string transactionId = string.Empty;
            string wsSign = string.Empty;

            var data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(requestData).ToString());

            // The timestamp is taken before waiting for the lock, so after a long wait the
            // timestamp sent is older than the moment of sending.
            timeStamp = GetTimeStamp();
            transactionId = GetTransactionId();

            lock (lockobj)
            {           
                while (true)
                {
                    // Ends as soon as the new id differs from the last one recorded; new GUIDs
                    // virtually never repeat, so the first comparison normally succeeds and no id
                    // is regenerated.
                    if (!_transactionId.Equals(transactionId)) break;

                    transactionId = GetTransactionId();
                }

                queryString = queryString + "?cno=" + _cno;
                url = url + "?cno=" + _cno;

                wsSign = GetQuamevelSign(timeStamp, _hashkey, queryString, transactionId);

                try
                {
                    // Recorded before sending, so even a request that later fails counts as the
                    // last id for the next comparison.
                    _transactionId = transactionId;

                    HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(url);

                    httpWebRequest.Method = "POST";
                    httpWebRequest.ContentType = "application/json";
                    httpWebRequest.ContentLength = data.Length;
                    httpWebRequest.Headers.Add("Authorization", "Bearer " + _authorization);

                    httpWebRequest.Headers.Add("device-token", _deviceToken);
                    httpWebRequest.Headers.Add("device-sign", GetDeviceSign(queryString, timeStamp));
                    httpWebRequest.Headers.Add("software-user-Id", AESEncrypt(_softwareUserId, _key));

                    httpWebRequest.Headers.Add("timestamp", timeStamp);
                    httpWebRequest.Headers.Add("cno", _cno);
                    httpWebRequest.Headers.Add("transaction-id", transactionId);
                    httpWebRequest.Headers.Add("quamevel-sign", wsSign);

                    httpWebRequest.UseDefaultCredentials = true;
                    httpWebRequest.UserAgent = ClsUtil.ReadAppSetting("SOFTWARENAME");

                    Stream reqStream = httpWebRequest.GetRequestStream();
                    reqStream.Write(data, 0, data.Length);
                    reqStream.Close();

                    using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                    {
                        statuscode = ((int)response.StatusCode).ToString();

                        using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                        {
                            result = sr.ReadToEnd();
                        }
                    }

                    return result;
                }
                catch (WebException ex)
                {
                    using (ClsError objError = new ClsError())
                    {
                        objError.ErrorLogFileSave(ex);
                    }

                    if (ex.Response != null)
                    {
                        HttpWebResponse response = (HttpWebResponse)ex.Response;

                        StreamReader sr = new StreamReader(response.GetResponseStream());

                        statuscode = ((int)response.StatusCode).ToString();
                        return sr.ReadToEnd();
                    }
                    else
                    {
                        statuscode = "";
                        return result;
                    }
                }
            }
        }

        /// <summary>
        /// Signed form POST whose body comes from PostString, with URL-encoded keys and values and
        /// the trailing '&amp;' kept. For {"name":"a b","n":"1"} the body is
        /// "name=a+b&amp;n=1&amp;", 13 bytes.
        /// </summary>
        public string PostRequest(string url, string queryString, Dictionary<string, string> requestData, out string statuscode)
        {
            string result = string.Empty;
            string timeStamp = string.Empty;
            string transactionId = string.Empty;
            string wsSign = string.Empty;

            // If PostString fails it returns what it had built so far, so a partial body can still
            // be sent.
            var data = Encoding.UTF8.GetBytes(PostString(requestData));

            timeStamp = GetTimeStamp();
            transactionId = GetTransactionId();

            queryString = queryString + "?cno=" + _cno;
            url = url + "?cno=" + _cno;

            wsSign = GetQuamevelSign(timeStamp, _hashkey, queryString, transactionId);

            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(url);

                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                httpWebRequest.ContentLength = data.Length;
                httpWebRequest.Headers.Add("Authorization", "Bearer " + _authorization);

                httpWebRequest.Headers.Add("device-token", _deviceToken);
                httpWebRequest.Headers.Add("device-sign", GetDeviceSign(queryString, timeStamp));
                httpWebRequest.Headers.Add("software-user-Id", AESEncrypt(_softwareUserId, _key));

                httpWebRequest.Headers.Add("timestamp", timeStamp);
                httpWebRequest.Headers.Add("cno", _cno);
                httpWebRequest.Headers.Add("transaction-id", transactionId);
                httpWebRequest.Headers.Add("quamevel-sign", wsSign);

                httpWebRequest.UseDefaultCredentials = true;
                httpWebRequest.UserAgent = ClsUtil.ReadAppSetting("SOFTWARENAME");

                Stream reqStream = httpWebRequest.GetRequestStream();
                reqStream.Write(data, 0, data.Length);
                reqStream.Close();

                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    statuscode = ((int)response.StatusCode).ToString();

                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        result = sr.ReadToEnd();
                    }
                }

                return result;
            }
            catch (WebException ex)
            {                
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                if (ex.Response != null)
                {
                    HttpWebResponse response = (HttpWebResponse)ex.Response;

                    StreamReader sr = new StreamReader(response.GetResponseStream());

                    statuscode = ((int)response.StatusCode).ToString();
                    return sr.ReadToEnd();
                }
                else
                {
                    statuscode = "";
                    return result;
                }
            }
        }


        /// <summary>
        /// Signed POST that sends requestData byte for byte as application/json, so the caller
        /// supplies JSON that is already serialized.
        /// </summary>
        public string PostRequest(string url, string queryString, string requestData, out string statuscode)
        {
            string result = string.Empty;
            string timeStamp = string.Empty;
            string transactionId = string.Empty;
            string wsSign = string.Empty;

            var data = Encoding.UTF8.GetBytes(requestData);

            timeStamp = GetTimeStamp();
            transactionId = GetTransactionId();

            queryString = queryString + "?cno=" + _cno;
            url = url + "?cno=" + _cno;

            wsSign = GetQuamevelSign(timeStamp, _hashkey, queryString, transactionId);

            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(url);

                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = data.Length;
                httpWebRequest.Headers.Add("Authorization", "Bearer " + _authorization);

                httpWebRequest.Headers.Add("device-token", _deviceToken);
                httpWebRequest.Headers.Add("device-sign", GetDeviceSign(queryString, timeStamp));
                httpWebRequest.Headers.Add("software-user-Id", AESEncrypt(_softwareUserId, _key));

                httpWebRequest.Headers.Add("timestamp", timeStamp);
                httpWebRequest.Headers.Add("cno", _cno);
                httpWebRequest.Headers.Add("transaction-id", transactionId);
                httpWebRequest.Headers.Add("quamevel-sign", wsSign);

                httpWebRequest.UseDefaultCredentials = true;
                httpWebRequest.UserAgent = ClsUtil.ReadAppSetting("SOFTWARENAME");

                Stream reqStream = httpWebRequest.GetRequestStream();
                reqStream.Write(data, 0, data.Length);
                reqStream.Close();

                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    statuscode = ((int)response.StatusCode).ToString();

                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        result = sr.ReadToEnd();
                    }
                }

                return result;
            }
            catch (WebException ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                if (ex.Response != null)
                {
                    HttpWebResponse response = (HttpWebResponse)ex.Response;

                    StreamReader sr = new StreamReader(response.GetResponseStream());

                    statuscode = ((int)response.StatusCode).ToString();
                    return sr.ReadToEnd();
                }
                else
                {
                    statuscode = "";
                    return result;
                }
            }
        }

        /// <summary>
        /// Signed request with a caller-chosen verb. requestData goes into the query exactly as in
        /// the JObject GetRequest overload, for example "?cno=C1&amp;id=5", and no body is written,
        /// so ContentLength is never set.
        /// </summary>
        public string PostRequest(string url, string queryString, JObject requestData, string method, out string statuscode)
        {
            string result = string.Empty;
            string timeStamp = string.Empty;
            string transactionId = string.Empty;
            string wsSign = string.Empty;
            string parameters = string.Empty;

            foreach (JProperty jp in requestData.Properties())
            {
                string name = jp.Name;
                JToken value = jp.Value;
                parameters += $"&{name}={value}";
            }
            timeStamp = GetTimeStamp();
            transactionId = GetTransactionId();

            queryString = queryString + "?cno=" + _cno + parameters; 
            url = url + "?cno=" + _cno + parameters;

            wsSign = GetQuamevelSign(timeStamp, _hashkey, queryString, transactionId);

            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(url);

                // HttpWebRequest rejects a null, empty or malformed method with ArgumentException;
                // that is not a WebException, so it reaches the caller unlogged.
                httpWebRequest.Method = method;

                httpWebRequest.ContentType = "application/json";

                httpWebRequest.Headers.Add("Authorization", "Bearer " + _authorization);
                httpWebRequest.Headers.Add("device-token", _deviceToken);
                httpWebRequest.Headers.Add("device-sign", GetDeviceSign(queryString, timeStamp));
                httpWebRequest.Headers.Add("software-user-Id", AESEncrypt(_softwareUserId, _key));
                httpWebRequest.Headers.Add("timestamp", timeStamp);
                httpWebRequest.Headers.Add("cno", _cno);
                httpWebRequest.Headers.Add("transaction-id", transactionId);
                httpWebRequest.Headers.Add("quamevel-sign", wsSign);

                httpWebRequest.UseDefaultCredentials = true;
                httpWebRequest.UserAgent = ClsUtil.ReadAppSetting("SOFTWARENAME");

                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    statuscode = ((int)response.StatusCode).ToString();

                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        result = sr.ReadToEnd();
                    }
                }

                return result;
            }
            catch (WebException ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                if (ex.Response != null)
                {
                    HttpWebResponse response = (HttpWebResponse)ex.Response;

                    StreamReader sr = new StreamReader(response.GetResponseStream());

                    statuscode = ((int)response.StatusCode).ToString();
                    return sr.ReadToEnd();
                }
                else
                {
                    statuscode = "";
                    return result;
                }
            }
        }
        #endregion

        #region NONAUTH POST REQUEST


        /// <summary>
        /// Unsigned JSON POST with only a caller-supplied signature header and no out status. A
        /// success body and an error body come back through the same return value, so the caller
        /// can only tell them apart by their content.
        /// </summary>
        public string NonAuthPostRequest(string url, string signature, JObject requestData)
        {
            string result = string.Empty;

            var data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(requestData).ToString());

            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(url);

                httpWebRequest.Method = "POST";
                // The bytes written are the JSON serialization from above, whatever content type
                // is declared here.
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                httpWebRequest.ContentLength = data.Length;
                httpWebRequest.Headers.Add("signature", signature);
                httpWebRequest.UserAgent = ClsUtil.ReadAppSetting("SOFTWARENAME");

                Stream reqStream = httpWebRequest.GetRequestStream();
                reqStream.Write(data, 0, data.Length);
                reqStream.Close();

                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {

                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        result = sr.ReadToEnd();
                    }
                }

                return result;
            }
            catch (WebException ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                // Unlike the other catch blocks, no status is reported, so a 500 reply's body is
                // returned just like a 200 body.
                if (ex.Response != null)
                {
                    HttpWebResponse response = (HttpWebResponse)ex.Response;

                    StreamReader sr = new StreamReader(response.GetResponseStream());

                    return sr.ReadToEnd();
                }
                else
                {

                    return result;
                }
            }
        }

        /// <summary>
        /// Unsigned form POST for a login-style call. requestData is sent as the body unchanged,
        /// and signature is the only credential header.
        /// </summary>
        public string NonAuthLoginPostRequest(string url, string requestData, string signature, out string statuscode)
        {
            string result = string.Empty;
            string postData = string.Empty;

            var data = Encoding.UTF8.GetBytes(requestData);

            
                try
                {
                    HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(url);

                    httpWebRequest.Method = "POST";
                    httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                    httpWebRequest.Headers.Add("signature", signature);
                    httpWebRequest.ContentLength = data.Length;
                    httpWebRequest.UserAgent = ClsUtil.ReadAppSetting("SOFTWARENAME");

                    Stream reqStream = httpWebRequest.GetRequestStream();
                    reqStream.Write(data, 0, data.Length);
                    reqStream.Close();

                    using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                    {
                        statuscode = ((int)response.StatusCode).ToString();

                        using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                        {
                            result = sr.ReadToEnd();
                        }
                    }

                    return result;
                }
                catch (WebException ex)
                {                   
                    using (ClsError objError = new ClsError())
                    {
                        objError.ErrorLogFileSave(ex);
                    }

                    if (ex.Response != null)
                    {
                        HttpWebResponse response = (HttpWebResponse)ex.Response;
                        StreamReader sr = new StreamReader(response.GetResponseStream());
                        statuscode = ((int)response.StatusCode).ToString();
                        return sr.ReadToEnd();
                    }
                    else
                    {
                        statuscode = "";
                        return result;
                    }
                }           
        }

        /// <summary>
        /// The same form POST without any signature header: only content type, length and user
        /// agent are set, and there are no default credentials.
        /// </summary>
        public string NonAuthLoginPostRequest(string url, string requestData, out string statuscode)
        {
            string result = string.Empty;
            string postData = string.Empty;

            var data = Encoding.UTF8.GetBytes(requestData);

            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(url);

                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                httpWebRequest.ContentLength = data.Length;
                httpWebRequest.UserAgent = ClsUtil.ReadAppSetting("SOFTWARENAME");

                Stream reqStream = httpWebRequest.GetRequestStream();
                reqStream.Write(data, 0, data.Length);
                reqStream.Close();

                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    statuscode = ((int)response.StatusCode).ToString();

                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        result = sr.ReadToEnd();
                    }
                }

                return result;
            }
            catch (WebException ex)
            {                
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                if (ex.Response != null)
                {
                    HttpWebResponse response = (HttpWebResponse)ex.Response;
                    StreamReader sr = new StreamReader(response.GetResponseStream());
                    statuscode = ((int)response.StatusCode).ToString();
                    return sr.ReadToEnd();
                }
                else
                {
                    statuscode = "";
                    return result;
                }
            }


        }
        #endregion POST REQUEST


        #region Multipart POST
        /// <summary>
        /// Wraps raw file bytes with an optional file name and content type. The shorter
        /// constructors pass null, and GetMultipartFormData then uses the form field key as the
        /// file name and application/octet-stream as the type.
        /// </summary>
        public class FileParameter
        {
            public byte[] File { get; set; }
            public string FileName { get; set; }
            public string ContentType { get; set; }

            public FileParameter(byte[] file) : this(file, null) { }

            public FileParameter(byte[] file, string filename) : this(file, filename, null) { }
            public FileParameter(byte[] file, string filename, string contenttype)
            {
                File = file;
                FileName = filename;
                ContentType = contenttype;
            }
        }

        /// <param name="Parameters">Parameters to send along with files</param>
        public string PostRequestMultiPart(string url, string queryString, Dictionary<string, object> Parameters, out string statuscode)
        {
            // The boundary is "----" followed by 32 hex digits from a new GUID, 36 characters in
            // all. Delimiter lines in the body add another "--" in front, giving "------" plus the
            // hex digits.
            string formDataBoundary = String.Format("----{0:N}", Guid.NewGuid());
            string contentType = "multipart/form-data; boundary=" + formDataBoundary;
            string response = String.Empty;
            string timeStamp = string.Empty;
            string transactionId = string.Empty;
            string wsSign = string.Empty;

            // The body is assembled before signing and is not part of any signature; only
            // queryString, timestamp and transaction id are signed.
            var data = GetMultipartFormData(Parameters, formDataBoundary);

            timeStamp = GetTimeStamp();
            transactionId = GetTransactionId();

            // Unlike the other overloads, the timestamp is also added to the query, so it appears
            // in the signed string and in the url, for example "/v1/upload?cno=C1&timestamp=1234".
            queryString = queryString + "?cno=" + _cno + "&timestamp=" + timeStamp;
            url = url + "?cno=" + _cno + "&timestamp=" + timeStamp;

            wsSign = GetQuamevelSign(timeStamp, _hashkey, queryString, transactionId);

            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(url);

                httpWebRequest.Method = "POST";              
                // The header value carries the boundary without the leading "--" that the body's
                // delimiter lines add.
                httpWebRequest.ContentType = contentType;
                httpWebRequest.ContentLength = data.Length;
                httpWebRequest.Headers.Add("Authorization", "Bearer " + _authorization);

                httpWebRequest.Headers.Add("device-token", _deviceToken);
                httpWebRequest.Headers.Add("device-sign", GetDeviceSign(queryString, timeStamp));
                httpWebRequest.Headers.Add("software-user-Id", AESEncrypt(_softwareUserId, _key));

                httpWebRequest.Headers.Add("timestamp", timeStamp);
                httpWebRequest.Headers.Add("cno", _cno);
                httpWebRequest.Headers.Add("transaction-id", transactionId);
                httpWebRequest.Headers.Add("quamevel-sign", wsSign);

                httpWebRequest.UseDefaultCredentials = true;
                httpWebRequest.UserAgent = ClsUtil.ReadAppSetting("SOFTWARENAME");

                Stream reqStream = httpWebRequest.GetRequestStream();
                reqStream.Write(data, 0, data.Length);
                reqStream.Close();

                using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    statuscode = ((int)httpWebResponse.StatusCode).ToString();

                    using (StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream()))
                    {
                        response = sr.ReadToEnd();
                    }
                }

                return response;
            }
            catch (WebException ex)
            {               
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                if (ex.Response != null)
                {
                    // Named response2 because response already holds the string result of the
                    // method.
                    HttpWebResponse response2 = (HttpWebResponse)ex.Response;
                    StreamReader sr = new StreamReader(response2.GetResponseStream());
                    statuscode = ((int)response2.StatusCode).ToString();
                    return sr.ReadToEnd();
                }
                else
                {
                    statuscode = "";
                    return response;
                }
            }
        }

        /// <summary>
        /// Converts the parameters to byte array
        /// </summary>
        /// <param name="Parameters">Parameters to send along with files</param>
        /// <param name="boundary">Boundary</param>
        public byte[] GetMultipartFormData(Dictionary<string, object> Parameters, string boundary)
        {
            Stream memStream = new MemoryStream();
            byte[] formData = null;
            // Starts false so the first part begins directly with its delimiter. Every later part
            // is preceded by a CRLF that closes the previous part's content.
            bool needsCLRF = false;

            try
            {
                foreach (var param in Parameters)
                {
                    if (needsCLRF)
                        memStream.Write(System.Text.Encoding.UTF8.GetBytes("\r\n"), 0, System.Text.Encoding.UTF8.GetBytes("\r\n").Length);

                    needsCLRF = true;

                    // A FileParameter value gets filename and Content-Type lines followed by its
                    // raw bytes. Any other value is formatted with String.Format, which uses its
                    // ToString and writes empty text for null.
                    if (param.Value is FileParameter)
                    {
                        FileParameter fileToUpload = (FileParameter)param.Value;

                        // For key "doc" with both FileName and ContentType null, this gives the
                        // delimiter line, then Content-Disposition: form-data; name="doc";
                        // filename="doc", then Content-Type: application/octet-stream and a blank
                        // line. Quotes inside names are not escaped.
                        string header = string.Format(
                            "--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: {3}\r\n\r\n",
                            boundary, param.Key, fileToUpload.FileName ?? param.Key, fileToUpload.ContentType ?? "application/octet-stream"
                            );

                         memStream.Write(System.Text.Encoding.UTF8.GetBytes(header), 0, System.Text.Encoding.UTF8.GetBytes(header).Length);

                        // Write the file data directly to the Stream, rather than serializing it to a string.
                        memStream.Write(fileToUpload.File, 0, fileToUpload.File.Length);
                    }
                    else
                    {
                        // No CRLF follows the value; the next part's leading CRLF, or the
                        // trailer's, ends it.
                        string postData = String.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}", boundary, param.Key, param.Value);
                        memStream.Write(System.Text.Encoding.UTF8.GetBytes(postData), 0, System.Text.Encoding.UTF8.GetBytes(postData).Length);
                    }
                }

                // The leading CRLF closes the last part's content, and the "--" suffix marks the
                // closing delimiter; for an empty dictionary the whole body is just this trailer.
                string trailer = "\r\n--" + boundary + "--\r\n";

                memStream.Write(System.Text.Encoding.UTF8.GetBytes(trailer), 0, System.Text.Encoding.UTF8.GetBytes(trailer).Length);

                // The stream is rewound before copying. A single MemoryStream.Read fills the whole
                // array because all the data is already in memory.
                memStream.Position = 0;
                formData = new byte[memStream.Length];
                memStream.Read(formData, 0, formData.Length);
                memStream.Close();
                return formData;
            }
            catch (Exception ex)
            {
                // If the failure happens while parts are being written, formData is still null, so
                // the caller receives null instead of a byte array.
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                return formData;
            }
        }
        #endregion

        #region JWT
        /// <summary>
        /// Builds form text by encoding each key and value with HttpUtility.UrlEncode (space
        /// becomes '+', '&amp;' becomes %26, non-ASCII characters are encoded as UTF-8 percent
        /// sequences) and leaves a trailing '&amp;'. An empty dictionary gives "", and a null value
        /// gives "key=&amp;".
        /// </summary>
        public string PostString(Dictionary<string, string> postVariables)
        {
            string result = string.Empty;
            try
            {
                foreach (var kvp in postVariables)
                {
                    result += (HttpUtility.UrlEncode(kvp.Key) + "=" + HttpUtility.UrlEncode(kvp.Value) + "&");
                }

                return result;
            }
            catch (Exception ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                return result;
            }
        }

        /// <summary>
        /// Same "key=value&amp;" layout without any encoding, so an '&amp;' or '=' inside a value
        /// splits it into extra fields. As in PostString, a null dictionary is logged and yields
        /// "".
        /// </summary>
        public string PostStringNotURLEncoding(Dictionary<string, string> postVariables)
        {
            string result = string.Empty;
            try
            {
                foreach (var kvp in postVariables)
                {
                    result += (kvp.Key + "=" + kvp.Value + "&");
                }

                return result;
            }
            catch (Exception ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                return result;
            }
        }

        /// <summary>
        /// HMAC-SHA256 device signature. The key is the ASCII bytes of Base64(SHA-256(UTF-8 of
        /// _deviceToken + ts)), 44 characters, and the message is url + ts + _softwareUserId in
        /// ASCII. The result is the Base64 of the 32-byte MAC, 44 characters. Both fields are read
        /// at call time, so they must be set before any signed request.
        /// </summary>
        public string GetDeviceSign(string url, string ts)
        {
            string result = string.Empty;

            try
            {
                SHA256Managed crypt = new SHA256Managed();
                // The Base64 text itself, not the raw 32 hash bytes, becomes the HMAC key, so any
                // implementation must hash, Base64-encode and then use those characters as the
                // key.
                String hashString = Convert.ToBase64String(crypt.ComputeHash(Encoding.UTF8.GetBytes(_deviceToken + ts)));
                string message = url + ts + _softwareUserId;

                // ASCIIEncoding turns every non-ASCII character in the message into '?', so the
                // signature is computed over that substituted text.
                ASCIIEncoding enc = new ASCIIEncoding();
                byte[] secBytes = enc.GetBytes(hashString);
                byte[] dataBytes = enc.GetBytes(message);

                HMACSHA256 objhmacsha265 = new HMACSHA256(secBytes);

                result = Convert.ToBase64String(objhmacsha265.ComputeHash(dataBytes));

                return result;
            }
            catch (Exception ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                return result;
            }
        }

        /// <summary>
        /// Encrypts the UTF-8 bytes of Input with AES in ECB mode and PKCS7 padding and returns
        /// Base64. A 5-byte input pads to one 16-byte block, which gives 24 Base64 characters,
        /// while a 16-byte input gains a whole padding block, 32 bytes, 44 characters. A null input
        /// or a key of invalid length is logged and returns "".
        /// </summary>
        public string AESEncrypt(string Input, string key)
        {
            string result = string.Empty;

            try
            {
                RijndaelManaged aes = new RijndaelManaged();
                // Assigning Key below resets KeySize to the key's actual length, so the byte count
                // of the key string decides between AES-128, 192 and 256.
                aes.KeySize = 256;
                aes.BlockSize = 128;
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;

                aes.Key = Encoding.UTF8.GetBytes(key);
                aes.IV = new byte[16];

                var encrypt = aes.CreateEncryptor(aes.Key, aes.IV);

                byte[] encrypted = null;

                using (var ms = new MemoryStream())
                {
                    // Disposing the CryptoStream flushes the final padded block into ms; reading
                    // ms inside this using would miss that block.
                    using (var cs = new CryptoStream(ms, encrypt, CryptoStreamMode.Write))
                    {
                        var plain = Encoding.UTF8.GetBytes(Input);
                        cs.Write(plain, 0, plain.Length);
                    }

                    encrypted = ms.ToArray();

                }

                result = Convert.ToBase64String(encrypted);

                return result;
            }
            catch (Exception ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                return result;
            }
        }

        /// <summary>
        /// Reverses AESEncrypt with the same key and mode settings: it decodes the Base64 input,
        /// decrypts it and decodes the result as UTF-8. Invalid Base64, a different key or damaged
        /// data throws FormatException or CryptographicException, which is caught, so the method
        /// returns "".
        /// </summary>
        public string AESDecrypt(string Input, string key)
        {
            string result = string.Empty;

            try
            {
                RijndaelManaged aes = new RijndaelManaged();
                aes.KeySize = 256;
                aes.BlockSize = 128;
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;

                aes.Key = Encoding.UTF8.GetBytes(key);
                aes.IV = new byte[16];

                var decrypt = aes.CreateDecryptor();

                byte[] xBuff = null;

                using (var ms = new MemoryStream())
                {
                    // The padding is checked and removed when this stream is disposed, so a wrong
                    // key surfaces here and is caught below.
                    using (var cs = new CryptoStream(ms, decrypt, CryptoStreamMode.Write))
                    {
                        var plain = Convert.FromBase64String(Input);
                        cs.Write(plain, 0, plain.Length);
                    }

                    xBuff = ms.ToArray();

                }

                result = Encoding.UTF8.GetString(xBuff);

                return result;
            }
            catch (Exception ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                return result;
            }
        }

        /// <summary>
        /// Returns whole seconds since 1970-01-01 as decimal text, truncated by the cast, so 12.9
        /// seconds becomes "12". Using UtcNow keeps the value independent of the local time zone.
        /// </summary>
        public static string GetTimeStamp()
        {
            try
            {
                TimeSpan t = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0);
                Int64 timestamp = (Int64)t.TotalSeconds;
                return timestamp.ToString();
            }
            catch (Exception ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Unkeyed SHA-256 over url + curDate + token encoded as UTF-8 and returned as Base64,
        /// always 44 characters. There is no HMAC step here, unlike GetDeviceSign and
        /// GetQuamevelSign.
        /// </summary>
        public string CreateSignature(string url, string curDate, string token)
        {
            string result = string.Empty;
            string str = string.Empty;

            try
            {
                str = url + curDate + token;

                SHA256Managed crypt = new SHA256Managed();

                result = Convert.ToBase64String(crypt.ComputeHash(Encoding.UTF8.GetBytes(str)));

                return result;
            }
            catch (Exception ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                return result;
            }

        }

        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens or braces, and ToUpper makes the
        /// letters A–F uppercase, so every id is exactly 32 characters.
        /// </summary>
        public string GetTransactionId()
        {
            string transaction_id = string.Empty;

            try
            {
                transaction_id = Guid.NewGuid().ToString("N").ToUpper();

                return transaction_id;
            }
            catch (Exception ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                return transaction_id;
            }
        }

        /// <summary>
        /// Computes quamevel-sign. The key is the ASCII bytes of Base64(SHA-256(ASCII of hash_key +
        /// timestamp)), and the HMAC-SHA256 message is endpoint + timestamp + transactionid, also
        /// ASCII, with no separators. The Base64 result is 44 characters; any exception is logged
        /// and yields "".
        /// </summary>
        public string GetQuamevelSign(string timestamp, string hash_key, string endpoint, string transactionid)
        {
            string ws = string.Empty;

            try
            {
                SHA256Managed crypt = new SHA256Managed();

                // Encoding.ASCII turns non-ASCII characters in hash_key, or later in the endpoint,
                // into '?' before hashing.
                String hashString = Convert.ToBase64String(crypt.ComputeHash(Encoding.ASCII.GetBytes(hash_key + timestamp)));

                // quamevel 솔루션 연동가이드에 맞춰 메세지 정렬
                string message = string.Format("{0}{1}{2}", endpoint, timestamp, transactionid);

                // As in GetDeviceSign, the 44 Base64 characters become the HMAC key rather than
                // the 32 raw digest bytes; using the decoded bytes instead would give a different
                // signature.
                HMACSHA256 hmac = new HMACSHA256(Encoding.ASCII.GetBytes(hashString));

                // message를 바이트 배열로 변환
                var messageBytes = Encoding.ASCII.GetBytes(message);
                //해쉬 해시암호화
                String digest = Convert.ToBase64String(hmac.ComputeHash(messageBytes));


                ws = digest;
                return ws;
            }
            catch (Exception ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                return ws;
            }
        }

        #endregion
    }
}
