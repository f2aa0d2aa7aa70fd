// Stand-in for the Amazon product advertising library that AmazonSign.cs and AmazonService.cs were
// written against; no package registry serves it. Only the members they call: an item search
// request, signed with AmazonSign and downloaded. (UseAmazon always reads false, so the program
// never runs it.)
using System.Collections.Generic;

namespace AmazonProductAdvertising
{
    public enum AmazonEndpoint
    {
        DE
    }

    internal static class AmazonDomain
    {
        internal static string GetDomain(AmazonEndpoint endpoint)
        {
            return "amazon." + endpoint.ToString().ToLowerInvariant();
        }
    }

    internal class AmazonWrapper
    {
        private readonly AmazonAuthentication _Authentication;
        private readonly AmazonEndpoint _Endpoint;
        private readonly string _AssociateTag;

        internal AmazonWrapper(AmazonAuthentication authentication, AmazonEndpoint endpoint, string associateTag)
        {
            _Authentication = authentication;
            _Endpoint = endpoint;
            _AssociateTag = associateTag;
        }

        /// <summary>
        /// Returns the service's XML answer.
        /// </summary>
        internal string Search(string keywords, Model.AmazonSearchIndex searchIndex, Model.AmazonResponseGroup responseGroup)
        {
            var operation = new Operation.ItemSearchOperation(keywords, searchIndex, responseGroup, _AssociateTag);
            using (var sign = new AmazonSign(_Authentication, _Endpoint))
            using (var client = new System.Net.WebClient())
            {
                return client.DownloadString(sign.Sign(operation));
            }
        }
    }

    namespace Model
    {
        public enum AmazonSearchIndex
        {
            Books
        }

        public enum AmazonResponseGroup
        {
            Large
        }
    }

    namespace Operation
    {
        internal abstract class AmazonOperationBase
        {
            internal Dictionary<string, string> ParameterDictionary { get; } = new Dictionary<string, string>();
        }

        internal class ItemSearchOperation : AmazonOperationBase
        {
            internal ItemSearchOperation(string keywords, Model.AmazonSearchIndex searchIndex, Model.AmazonResponseGroup responseGroup, string associateTag)
            {
                ParameterDictionary["Operation"] = "ItemSearch";
                ParameterDictionary["Keywords"] = keywords;
                ParameterDictionary["SearchIndex"] = searchIndex.ToString();
                ParameterDictionary["ResponseGroup"] = responseGroup.ToString();
                ParameterDictionary["AssociateTag"] = associateTag;
            }
        }
    }
}
