// Stand-in for Unity's WWW: a real HTTP GET run in the background. GetAudioClip gives a clip that
// holds audio only when the download succeeded and its bytes are MPEG audio; nothing is decoded.
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : YieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        volatile bool done;
        long received;
        long length = -1;
        string failure;
        byte[] bytes;
        readonly CancellationTokenSource cancel = new CancellationTokenSource();

        public WWW(string url) { Task.Run(() => Fetch(url)); }

        async Task Fetch(string url)
        {
            try
            {
                using (HttpResponseMessage response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, cancel.Token))
                {
                    if (!response.IsSuccessStatusCode) { failure = (int)response.StatusCode + " " + response.ReasonPhrase; return; }
                    length = response.Content.Headers.ContentLength ?? -1;
                    Stream stream = await response.Content.ReadAsStreamAsync();
                    var body = new MemoryStream();
                    var buffer = new byte[8192];
                    int n;
                    while ((n = await stream.ReadAsync(buffer, 0, buffer.Length, cancel.Token)) > 0)
                    {
                        body.Write(buffer, 0, n);
                        Interlocked.Add(ref received, n);
                    }
                    bytes = body.ToArray();
                }
            }
            catch (Exception e) { failure = e.Message; }
            finally { done = true; }
        }

        /// <summary>Aborts a download still running and lets go of the bytes received.</summary>
        public void Dispose() { cancel.Cancel(); bytes = null; }

        public bool isDone { get { return done; } }

        /// <summary>Share of the bytes received; 1 once the request has ended, failed or not.</summary>
        public float progress
        {
            get { return done ? 1 : length > 0 ? Interlocked.Read(ref received) / (float)length : 0; }
        }

        public string error { get { return done ? failure : null; } }

        public AudioClip GetAudioClip(bool threeD, bool stream, AudioType audioType)
        {
            bool audio = done && failure == null && bytes.Length > 3
                && ((bytes[0] == 'I' && bytes[1] == 'D' && bytes[2] == '3') || (bytes[0] == 0xFF && (bytes[1] & 0xE0) == 0xE0));
            return AudioClip.Create("download", audio ? bytes.Length : 0, 2, 44100, stream);
        }
    }
}
