/*
 * Keeps a process-wide in-memory word list and exposes it as a JSON web service: POST
 * addWord/{word} appends a word, and GET words returns a snapshot. Both operations lock the list,
 * and the static constructor seeds it before first use.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;

namespace AjaxWcf
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceContract]
    public class WordStore
    {
        /// <summary>
        /// Shared by every service instance; its contents exist only in process memory.
        /// </summary>
        private static List<string> mData;


        static WordStore()
        {
            mData = new List<string>();

            for (int i = 0; i < 10; i++)
            {
                mData.Add(string.Format("Test {0}", i));
            }
        }

        [WebInvoke(
            Method = "POST",
            ResponseFormat = WebMessageFormat.Json,
            UriTemplate = "addWord/{word}")]
        [OperationContract]
        public void AddWord(string word)
        {
            lock (mData)
            {
                mData.Add(word);
            }
        }

        [OperationContract]
        [WebInvoke(
            Method = "GET",
            ResponseFormat = WebMessageFormat.Json,
            UriTemplate = "words")]
        public List<string> GetWords()
        {
            WebOperationContext.Current.OutgoingResponse.ContentType = "text/json";

            WebOperationContext.Current.OutgoingResponse.Headers.Add("Cache-Control", "no-cache");

            lock (mData)
            {
                // Copies under the lock so serialization after return cannot see a concurrent
                // AddWord change.
                return new List<string>(mData);
            }
        }
    }
}
