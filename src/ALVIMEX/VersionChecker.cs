/*
 * Downloads a text file from a URL, drops leading non-digit characters, and compares the dotted
 * version in its first space-separated token with the current version, part by part. A second
 * token, if present, is kept as a download link. Check runs synchronously and stores the outcome
 * in Result, while CheckAsync runs the same Check on a thread-pool thread. OnCheckFinished is
 * raised at the end of every Check call.
 */
using System;

namespace ALVIMEX
{
    internal class VersionChecker
    {
        private readonly string _CurrentVersion;
        private readonly string _UrlToCheck;
        /// <summary>
        /// Guards only the Running test-and-set in Check; the properties are written later outside
        /// it.
        /// </summary>
        private readonly object _Lock = new object();
        public VersionChecker(string urlToCheck): this(null, urlToCheck){}

        ///<param name="currentVersion">Versione da comparare. Se null, verrà usata la versione dell'assembly in esecuzione</param>
        public VersionChecker(string currentVersion, string urlToCheck)
        {
            if (urlToCheck == null || urlToCheck.Trim().Length == 0) throw new ArgumentNullException("urlToCheck");
            _UrlToCheck = urlToCheck;

            // The assembly version formats as four parts, for example 1.2.0.0.
            if (currentVersion == null) currentVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            if (currentVersion.Trim().Length == 0) throw new ArgumentNullException("currentVersion");
            _CurrentVersion = currentVersion;

            // Check can start from Ready or from any finished state.
            Result = VersionCheckerResult.Ready;
        }

        public VersionCheckerResult Result { get; private set; }
        public string VersionFound { get; private set; }
        /// <summary>
        /// Link di download contenuto nel file, se trovato
        /// </summary>
        public string DownloadLinkFound { get; private set; }

        public VersionCheckerResult Check()
        {
            // A check already Running is not restarted, but the event still fires and Running is
            // returned. The lock lets only one of two concurrent calls start the check.
            bool start;
            lock (_Lock)
            {
                start = Result != VersionCheckerResult.Running;
                if (start) Result = VersionCheckerResult.Running;
            }
            if (start)
            {
                try
                {
                    using (System.Net.WebClient wc = new System.Net.WebClient())
                    {
                        // A null proxy makes the request bypass proxy settings.
                        wc.Proxy = null;
                        string remoteContent = wc.DownloadString(_UrlToCheck).Trim();
                        while (remoteContent.Length > 0 && (remoteContent[0] < '0' || remoteContent[0] > '9')) remoteContent = remoteContent.Remove(0, 1);

                        string[] split = remoteContent.Split(new char[] { ' ' });

                        // Tokens after the second are ignored, and without a second token
                        // DownloadLinkFound keeps its earlier value.
                        if (split.Length > 1) DownloadLinkFound = split[1];
                        remoteContent = split[0];

                        var remote = remoteContent.Split(new char[] { '.' });
                        var current = _CurrentVersion.Split(new char[] { '.' });
                        for (int i = 0; i < current.Length && i < remote.Length; i++)
                        {
                            // A non-numeric part throws, and the catch turns it into Failed.
                            int remoteNumber = int.Parse(remote[i], System.Globalization.CultureInfo.InvariantCulture);
                            int currentNumber = int.Parse(current[i], System.Globalization.CultureInfo.InvariantCulture);
                            if (remoteNumber > currentNumber)
                            {
                                Result = VersionCheckerResult.Newer;
                                VersionFound = remoteContent;
                                break;
                            }
                            else if (remoteNumber < currentNumber) break;
                        }

                        // Result is still Running here unless Newer was set, so this covers equal
                        // and older versions.
                        if (Result != VersionCheckerResult.Newer) Result = VersionCheckerResult.NotNewer;
                    }
                }
                catch
                {
                    // Any download or parse error lands here; VersionFound and DownloadLinkFound
                    // may still hold values from this or earlier runs.
                    Result = VersionCheckerResult.Failed;
                }
            }

            // Raised on the thread that called Check, a thread-pool thread when started by
            // CheckAsync.
            if (OnCheckFinished != null) OnCheckFinished(this);

            return Result;
        }

        public void CheckAsync()
        {
            // Returns at once; the outcome comes through OnCheckFinished or by reading Result
            // later.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(_checkAsync));
        }

        private void _checkAsync(object notUsed)
        {
            Check();
        }

        public event Action<VersionChecker> OnCheckFinished;
    }
}
