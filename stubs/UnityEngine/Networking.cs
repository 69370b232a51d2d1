// Stands in for Unity's engine API: UnityWebRequest, DownloadHandler and WWW, answered from a local folder (GAME_FILE_SERVER); never the network.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine.Networking;

namespace UnityEngine.Networking
{
    // The stand-in of the game's file server: a URL's path is looked up under the folder named by GAME_FILE_SERVER
    // (host ignored); file:// URLs read the local file. Unset or missing gives the error a request would get.
    internal static class LocalFileServer
    {
        internal sealed class Result
        {
            public long Code;
            public byte[] Data = new byte[0];
            public string Error;
            public bool NetworkError;
            public Dictionary<string, string> Headers = new Dictionary<string, string>();
        }

        internal static Result Fetch(string url)
        {
            var r = new Result();
            if (!Uri.TryCreate(url ?? "", UriKind.Absolute, out Uri uri))
            {
                r.NetworkError = true; r.Error = "Cannot resolve destination host"; return r;
            }
            string file;
            if (uri.IsFile) file = uri.LocalPath;
            else
            {
                string root = Environment.GetEnvironmentVariable("GAME_FILE_SERVER");
                if (string.IsNullOrEmpty(root)) { r.NetworkError = true; r.Error = "Cannot resolve destination host"; return r; }
                root = Path.GetFullPath(root);
                file = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(uri.AbsolutePath).TrimStart('/')));
                if (!file.StartsWith(Path.TrimEndingDirectorySeparator(root) + Path.DirectorySeparatorChar, StringComparison.Ordinal)) file = null;
            }
            if (file == null || !File.Exists(file))
            {
                if (uri.IsFile) { r.NetworkError = true; r.Error = "Cannot connect to destination host"; return r; }
                r.Code = 404; r.Error = "HTTP/1.1 404 Not Found"; return r;
            }
            r.Code = 200;
            r.Data = File.ReadAllBytes(file);
            r.Headers["Content-Length"] = r.Data.Length.ToString();
            return r;
        }

        internal static string Text(byte[] data)
        {
            if (data == null) return null;
            using (var rd = new StreamReader(new MemoryStream(data), Encoding.UTF8, true)) return rd.ReadToEnd();
        }
    }

    public class DownloadHandler : IDisposable
    {
        internal byte[] m_Data;
        internal bool m_Done;
        public bool isDone => m_Done;
        public byte[] data => GetData();
        public string text => GetText();
        protected virtual byte[] GetData() => m_Data;
        protected virtual string GetText() => LocalFileServer.Text(GetData());
        public virtual void Dispose() { }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
        public DownloadHandlerBuffer() { }
        public static string GetContent(UnityWebRequest www) => www.downloadHandler?.text;
    }

    public class UploadHandler : IDisposable
    {
        internal byte[] m_Data;
        public byte[] data => m_Data;
        public string contentType { get; set; }
        public virtual void Dispose() { }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { m_Data = data; }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET";
        public const string kHttpVerbHEAD = "HEAD";
        public const string kHttpVerbPOST = "POST";
        public const string kHttpVerbPUT = "PUT";
        public const string kHttpVerbDELETE = "DELETE";

        readonly Dictionary<string, string> m_RequestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, string> m_ResponseHeaders;
        UnityWebRequestAsyncOperation m_Op;

        public UnityWebRequest() { }
        public UnityWebRequest(string url) { this.url = url; }
        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
        {
            this.url = url; this.method = method; this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler;
        }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null);
        public static UnityWebRequest Head(string uri) => new UnityWebRequest(uri, kHttpVerbHEAD);
        public static UnityWebRequest Delete(string uri) => new UnityWebRequest(uri, kHttpVerbDELETE);
        public static UnityWebRequest Post(string uri, string postData) =>
            new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(Encoding.UTF8.GetBytes(postData ?? "")));
        public static UnityWebRequest Put(string uri, string bodyData) =>
            new UnityWebRequest(uri, kHttpVerbPUT, new DownloadHandlerBuffer(), new UploadHandlerRaw(Encoding.UTF8.GetBytes(bodyData ?? "")));
        public static string EscapeURL(string s) => Uri.EscapeDataString(s ?? "");
        public static string UnEscapeURL(string s) => Uri.UnescapeDataString(s ?? "");

        public string url { get; set; }
        public Uri uri { get => new Uri(url); set => url = value?.ToString(); }
        public string method { get; set; } = kHttpVerbGET;
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public int timeout { get; set; }
        public int redirectLimit { get; set; } = 32;
        public bool chunkedTransfer { get; set; }
        public bool useHttpContinue { get; set; } = true;
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public bool disposeUploadHandlerOnDispose { get; set; } = true;
        public bool isDone { get; private set; }
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get; private set; }
        public bool isModifiable => m_Op == null;
        public string error { get; private set; }
        public long responseCode { get; private set; } = -1;
        public float downloadProgress { get; private set; } = -1f;
        public float uploadProgress { get; private set; } = -1f;
        public ulong downloadedBytes { get; private set; }
        public ulong uploadedBytes { get; private set; }

        public void SetRequestHeader(string name, string value) => m_RequestHeaders[name] = value;
        public string GetRequestHeader(string name) => m_RequestHeaders.TryGetValue(name, out var v) ? v : null;
        public string GetResponseHeader(string name) => m_ResponseHeaders != null && m_ResponseHeaders.TryGetValue(name, out var v) ? v : null;
        public Dictionary<string, string> GetResponseHeaders() => m_ResponseHeaders;

        /// <summary>
        /// The file is read and the operation is completed before this returns, so isDone is
        /// already true and completed has already fired. A handler added to completed afterwards
        /// runs at once. Unity finishes the request on later frames instead.
        /// </summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (m_Op != null) return m_Op;
            m_Op = new UnityWebRequestAsyncOperation { webRequest = this };
            // Only the URL is used: the method, request headers, upload body, timeout and
            // redirectLimit are ignored, so POST, PUT and DELETE read the same file that GET
            // would. Only HEAD differs, because it gets an empty body. Unity sends all of these to
            // the server.
            var r = LocalFileServer.Fetch(url);
            responseCode = r.Code;
            isNetworkError = r.NetworkError;
            isHttpError = r.Code >= 400;
            error = r.Error;
            m_ResponseHeaders = r.NetworkError ? null : r.Headers;
            if (downloadHandler != null) { downloadHandler.m_Data = method == kHttpVerbHEAD ? new byte[0] : r.Data; downloadHandler.m_Done = true; }
            downloadedBytes = (ulong)r.Data.Length;
            uploadedBytes = (ulong)(uploadHandler?.data?.Length ?? 0);
            downloadProgress = 1f;
            uploadProgress = 1f;
            isDone = true;
            m_Op.Complete();
            return m_Op;
        }
        [Obsolete] public AsyncOperation Send() => SendWebRequest();

        public void Abort()
        {
            if (isDone) return;
            isDone = true; isNetworkError = true; error = "Request aborted";
        }

        public void Dispose()
        {
            if (disposeDownloadHandlerOnDispose) downloadHandler?.Dispose();
            if (disposeUploadHandlerOnDispose) uploadHandler?.Dispose();
        }
    }
}

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly LocalFileServer.Result m_Result;
        Texture2D m_Texture;

        public WWW(string url)
        {
            this.url = url;
            m_Result = LocalFileServer.Fetch(url);
        }
        /// <summary>
        /// postData and headers are discarded, so this behaves like a plain GET of the URL, whereas
        /// Unity's WWW sends a POST with this body.
        /// </summary>
        public WWW(string url, byte[] postData) : this(url) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers) : this(url) { }

        public string url { get; }
        public bool isDone => true;
        public float progress => 1f;
        public float uploadProgress => 1f;
        public int bytesDownloaded => m_Result.Data.Length;
        public string error => m_Result.Error;
        public byte[] bytes => m_Result.Data;
        public string text => LocalFileServer.Text(m_Result.Data);
        public Dictionary<string, string> responseHeaders => m_Result.Headers;
        public override bool keepWaiting => !isDone;

        public Texture2D texture
        {
            get
            {
                if (m_Texture is null)
                {
                    m_Texture = new Texture2D(2, 2) { name = Path.GetFileNameWithoutExtension(new Uri(url, UriKind.RelativeOrAbsolute).IsAbsoluteUri ? new Uri(url).AbsolutePath : url) };
                    m_Texture.LoadImageHeader(m_Result.Data);
                }
                return m_Texture;
            }
        }
        public Texture2D textureNonReadable => texture;
        public void LoadImageIntoTexture(Texture2D texture) => texture.LoadImageHeader(m_Result.Data);
        /// <summary>
        /// The downloaded bytes are not decoded: the clip always has zero samples, one channel and
        /// 44100 Hz, unlike Unity, which builds the clip from the downloaded audio.
        /// </summary>
        public AudioClip GetAudioClip() => AudioClip.Create(Path.GetFileNameWithoutExtension(url ?? ""), 0, 1, 44100, false);

        public static string EscapeURL(string s) => Uri.EscapeDataString(s ?? "");
        public static string UnEscapeURL(string s) => Uri.UnescapeDataString(s ?? "");

        public void Dispose() { }
    }
}
