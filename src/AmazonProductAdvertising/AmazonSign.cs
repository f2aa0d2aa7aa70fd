/*
 * Builds signed HTTPS request URLs. The constructor derives the host from the endpoint and keys an
 * HMAC-SHA256 with the secret key. Sign adds the access key and a UTC timestamp to the caller's
 * dictionary, merges in fixed Service and Version entries, and sorts and escapes everything into a
 * canonical query string. It then signs method, host, path and query joined by newlines and
 * appends the escaped Base64 signature. Dispose releases the HMAC.
 */
using AmazonProductAdvertising.Operation;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Linq;
using System.Globalization;

namespace AmazonProductAdvertising
{
    internal class AmazonSign : IDisposable
    {
        private string endPoint;
        private string akid;
        private HMAC signer;
        private const string REQUEST_URI = "/onca/xml";
        private const string REQUEST_METHOD = "GET";
        /// <summary>
        /// Whichever of these Uri.EscapeDataString leaves as they are, the loop below replaces with
        /// their %XX form, e.g. "a(b)" becomes "a%28b%29".
        /// </summary>
        private static readonly string[] UriRfc3986CharsToEscape = new[] { "!", "*", "'", "(", ")" };

        public AmazonSign(AmazonAuthentication amazonAuthentication, AmazonEndpoint amazonEndpoint)
        {

            string domain = AmazonDomain.GetDomain(amazonEndpoint);
            byte[] secretKey = Encoding.UTF8.GetBytes(amazonAuthentication.SecretKey);

            // The same host string goes into both the signed text and the URL, so the two always
            // agree.
            endPoint = "webservices." + domain;
           this.akid = amazonAuthentication.AccessKey;
            this.signer = new HMACSHA256(secretKey);
        }
        public void Dispose()
        {
            if (signer == null)
            {
                return;
            }

            this.signer.Dispose();
        }

        public string Sign(AmazonOperationBase amazonOperation)
        {
            return Sign(amazonOperation.ParameterDictionary);
        }
        public string Sign(IDictionary<string, string> request)
        {
            // The caller's dictionary is changed in place, and IDictionary.Add throws on an
            // existing key, so it must not already contain AWSAccessKeyId or Timestamp.
            request.Add("AWSAccessKeyId", akid);
            request.Add("Timestamp", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture)); //Not UrlEncoded

            // Service and Version are entered first, so an operation entry with the same key
            // overwrites them.
            request = GetRequestArguments(request);

            var canonicalQueryString = ConstructCanonicalQueryString(request);

            // The signed text is four newline-separated lines: GET, host, /onca/xml and the
            // canonical query.
            var toSign = string.Format("{0}\n{1}\n{2}\n{3}", REQUEST_METHOD, endPoint, REQUEST_URI, canonicalQueryString);
            var stringToSign = Encoding.UTF8.GetBytes(toSign); //Not UrlEncoded
            // Base64 output can contain '+', '/' and '=', which is why the signature is escaped
            // when appended.
            var sig = Convert.ToBase64String(this.signer.ComputeHash(stringToSign)); //Not UrlEncoded


            var uri = new StringBuilder();
            uri.Append("https://");
            uri.Append(endPoint);
            uri.Append(REQUEST_URI);
            uri.AppendFormat("?{0}", canonicalQueryString); //Already UrlEncoded
            // Signature is added after signing and is not itself part of the signed query.
            uri.AppendFormat("&Signature={0}", EscapeUriDataStringRfc3986(sig));

            return uri.ToString();
        }

        private IDictionary<string, string> GetRequestArguments(IDictionary<string, string> operationArguments)
        {
            Dictionary<string, string> combinedArguments = new Dictionary<string, string>();

            combinedArguments["Service"] = "AWSECommerceService";
            combinedArguments["Version"] = "2009-03-31";

            foreach (var key in operationArguments.Keys)
            {
                combinedArguments[key] = operationArguments[key];
            }

            return combinedArguments;
        }
        public string EscapeUriDataStringRfc3986(string value)
        {
            StringBuilder escaped = new StringBuilder(Uri.EscapeDataString(value));

            for (int i = 0; i < UriRfc3986CharsToEscape.Length; i++)
            {
                escaped.Replace(UriRfc3986CharsToEscape[i], Uri.HexEscape(UriRfc3986CharsToEscape[i][0]));
            }

            return escaped.ToString();
        }

        private string ConstructCanonicalQueryString(IDictionary<string, string> request)
        {
            if (request.Count == 0)
            {
                return string.Empty;
            }

            StringBuilder parameterizedRequest = new StringBuilder();
            
            // Ordinal order compares character codes, so uppercase keys sort before lowercase
            // ones, e.g. "Timestamp" before "Version" before "a".
            foreach (var argument in request.OrderBy(o=> o.Key, StringComparer.Ordinal))
            {
                parameterizedRequest.Append(EscapeUriDataStringRfc3986(argument.Key));
                parameterizedRequest.Append("=");
                parameterizedRequest.Append(EscapeUriDataStringRfc3986(argument.Value));
                parameterizedRequest.Append("&");
            }

            // Keys and values are escaped, so any '&' inside them is already %26 and only the
            // trailing separator is trimmed.
            return parameterizedRequest.ToString().TrimEnd('&');
        }
    }
}
