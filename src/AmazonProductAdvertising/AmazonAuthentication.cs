/*
 * Holds the access and secret keys that AmazonSign signs requests with.
 */
namespace AmazonProductAdvertising
{
    public class AmazonAuthentication
    { 
        public string AccessKey; 
        public string SecretKey;
    }
}
