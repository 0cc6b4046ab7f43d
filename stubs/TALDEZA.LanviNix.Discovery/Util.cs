// Stand-in for the discovery library's Util: works out how a device answers.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace TALDEZA.LanviNix.Discovery
{
    public class Util
    {
        public static Util Instance { get; } = new Util();

        /// <summary>
        /// Time one address is given to answer.
        /// </summary>
        private static readonly TimeSpan AnswerTimeout = TimeSpan.FromSeconds(3);

        /// <summary>
        /// The first address that answers any HTTP response: over HTTPS when secure is asked and
        /// the device answers it, else over HTTP. Invalid when none answers.
        /// </summary>
        public async Task<CommunicationMethod> BestCommunicationMethodAsync(IEnumerable<string> ips, bool secure)
        {
            foreach (string ip in ips ?? new string[0])
            {
                if (secure && await Answers(new CommunicationMethod(ip, true)))
                    return new CommunicationMethod(ip, true);
                if (await Answers(new CommunicationMethod(ip, false)))
                    return new CommunicationMethod(ip, false);
            }
            return new CommunicationMethod();
        }

        private async Task<bool> Answers(CommunicationMethod method)
        {
            using (var client = new HttpClient { Timeout = AnswerTimeout })
            {
                try
                {
                    using (await client.GetAsync(method.MakeUri("/")))
                        return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
