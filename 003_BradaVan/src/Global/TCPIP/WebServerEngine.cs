/*
 * Serves HTTP through an HttpListener: one listener thread accepts requests with BeginGetContext
 * and queues them, and a fixed pool of worker threads dequeues and answers them. A worker offers
 * each request to the constructor's handler delegate if one was given, or else to
 * OnRequestReceived and then RequestReceived. Requests left unanswered go through static
 * responses, embedded resources and files in that order, and get 404 if none match. Stop only
 * works after Start, since it joins the threads that Start creates.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using BradaVan.Global.Tools;

namespace BradaVan.Global.TCPIP
{
    public class WebServerEngine : IDisposable
    {
        private const string LS = "WebServerEngine";
        private readonly HttpListener _listener;
        private Thread _listenThread;
        private readonly Thread[] _workers;
        /// <summary>
        /// Filled by CallbackGetContext on a thread-pool thread and drained by the workers; the
        /// concurrent queue is what lets these threads share it without locks.
        /// </summary>
        private readonly ConcurrentQueue<HttpListenerContext> _contextQueue;
        /// <summary>
        /// Manual reset, so once set it stays set and wakes the listener thread and every worker.
        /// </summary>
        private readonly ManualResetEvent _stopEvent;
        /// <summary>
        /// Set each time a context is queued. Only a worker that finds the queue empty resets it,
        /// so several workers can wake for one request and the losers simply loop.
        /// </summary>
        private readonly ManualResetEvent _readyEvent;
        /// <summary>
        /// Captured from the constructing thread. It is null on threads without a
        /// SynchronizationContext, and then events run on the worker thread.
        /// </summary>
        private readonly SynchronizationContext _mainContext;

        private readonly WebRequestHandlerDelegate _requestHandler;

        public WebServerEngine(string prefix, int maxWorkerThreads, int listeningPort, WebRequestHandlerDelegate requestHandler)
        {
            _requestHandler = requestHandler;
            Prefix = prefix;

            // The array length is the worker count. With zero, requests are queued but never
            // answered.
            _workers = new Thread[maxWorkerThreads];
            _contextQueue = new ConcurrentQueue<HttpListenerContext>();
            _stopEvent = new ManualResetEvent(false);
            _readyEvent = new ManualResetEvent(false);

            StaticResponses = new Dictionary<string, string>();
            ValidFiles = new Dictionary<string, string>();
            DefaultFileName = "/index.html";

            _listener = new HttpListener();
            string url = $"http://*:{listeningPort}{prefix}/";
            _listener.Prefixes.Add(url);
            Log.WriteNormal(LS, "Web Server Engine is listening to " + url);


            _mainContext = SynchronizationContext.Current;
            SynchronizeRequestEvent = true;
        }

        public void Start()
        {
            _listener.Start();

            for (int i = 0; i < _workers.Length; i++)
            {
                _workers[i] = new Thread(ExecuteWorker);
                _workers[i].Start();
                _workers[i].Name = "ServerEngine Worker " + (i + 1);
            }


            _listenThread = new Thread(ExecuteListenThread) {Name = "ServerEngine Listener"};
            _listenThread.Start();
        }

        public void Stop()
        {
            // Order matters: signal first, join the threads, and only then stop the listener.
            // Stopping the listener completes any pending BeginGetContext, whose callback sees the
            // stop event and drops it.
            _stopEvent.Set();
            _listenThread.Join();
            foreach (Thread worker in _workers)
                worker.Join();
            _listener.Stop();
        }

        public void Dispose()
        {
            Stop();
        }

        public event EventHandler<WebServerEngineEventArgs> RequestReceived;

        public Dictionary<string, string> StaticResponses { get; }

        public Dictionary<string, string> ValidFiles { get; }

        public string Prefix { get; set; }

        public string ResourceRoot { get; set; }

        public string DefaultFileName { get; set; }

        public string FileRoot { get; set; }

        public bool DisableEmbeddedResourceHost { get; set; }

        public bool SynchronizeRequestEvent { get; set; }

        public bool ReturnDefaultIfNotFound { get; set; }

        /// <summary>
        /// Runs before RequestReceived. Setting Handled here keeps the event from being raised and
        /// skips every fallback.
        /// </summary>
        protected virtual void OnRequestReceived(WebServerEngineEventArgs e)
        {
        }

        /// <summary>
        /// Closes the response, so nothing more can be written to it afterwards.
        /// </summary>
        protected void ReturnText(HttpListenerResponse response, string text)
        {
            byte[] buf = Encoding.Default.GetBytes(text);
            response.ContentType = "text/plain";
            response.OutputStream.Write(buf, 0, buf.Length);
            response.Close();
        }

        void ExecuteListenThread()
        {
            while (_listener.IsListening)
            {
                // Only one BeginGetContext is outstanding at a time, and the next one is posted
                // after it completes. The stop event sits at index 0, so WaitAny reports it first
                // when both handles are signalled.
                IAsyncResult result = _listener.BeginGetContext(CallbackGetContext, null);
                if (WaitHandle.WaitAny(new WaitHandle[] {_stopEvent, result.AsyncWaitHandle}) == 0)
                    return;
            }
        }

        void CallbackGetContext(IAsyncResult ar)
        {
            try
            {
                // A callback that arrives after Stop does not call EndGetContext and queues
                // nothing.
                if (_stopEvent.WaitOne(0)) 
                    return;

                HttpListenerContext ctx = _listener.EndGetContext(ar);
                _contextQueue.Enqueue(ctx);
                _readyEvent.Set();
            }
            catch (Exception e)
            {
                Log.WriteException(LS, e);
            }
        }

        void ExecuteWorker()
        {
            WaitHandle[] wait = {_readyEvent, _stopEvent};
            // WaitAny returns the lowest signalled index. While _readyEvent stays set, workers
            // keep draining the queue even after Stop, and they exit only once an empty queue has
            // led them to reset it.
            while (WaitHandle.WaitAny(wait) == 0)
            {
                HttpListenerContext ctx;
                if (_contextQueue.TryDequeue(out ctx))
                {
                    try
                    {
                        Log.WriteDebug(LS, "Request received: " + ctx.Request.Url.AbsolutePath);

                        if (_requestHandler != null)
                        {
                            // True means the delegate answered the request. False skips the event
                            // path entirely and falls through to the static, resource and file
                            // lookups.
                            if (_requestHandler(ctx.Request, ctx.Response)) continue;
                        }
                        else
                        {
                            WebServerEngineEventArgs args = new WebServerEngineEventArgs(ctx.Request, ctx.Response);
                            if (SynchronizeRequestEvent && _mainContext != null)
                            {
                                // Send blocks the worker until the handlers have run on the
                                // captured context, so Handled is read only after they finish.
                                _mainContext.Send(x =>
                                    {
                                        OnRequestReceived(args);
                                        if (!args.Handled)
                                            RequestReceived?.Invoke(this, args);
                                    },
                                    null);
                            }
                            else
                            {
                                OnRequestReceived(args);
                                if (!args.Handled)
                                    RequestReceived?.Invoke(this, args);
                            }

                            if (args.Handled)
                                continue;
                        }


                        if (Log.IsDebugging(LS) && ctx.Request.QueryString.AllKeys.Length > 0)
                        {
                            System.Collections.Specialized.NameValueCollection qry = ctx.Request.QueryString;
                            for (int i = 0; i < qry.Count; i++)
                            {
                                var key = qry.Keys[i];
                                var val = qry[i];
                                Log.WriteDebug(LS, "   " + key + " = " + val);
                            }
                        }

                        if (CheckForStaticResponses(ctx))
                            continue;

                        if (!DisableEmbeddedResourceHost)
                            if (CheckForValidResource(ctx))
                                continue;

                        if (CheckForValidFile(ctx))
                            continue;

                        Log.WriteDebug(LS, "not found... returning 404");
                        ctx.Response.StatusCode = 404;
                        ctx.Response.Close();
                    }
                    catch (Exception e)
                    {
                        Log.WriteException(LS, e);
                        try
                        {
                            // Setting the status can throw if the response was already sent or
                            // closed, which is why it has its own catch.
                            ctx.Response.StatusCode = 500;
                            ctx.Response.Close();
                        }
                        catch (Exception e2)
                        {
                            Log.WriteException(LS, e2);
                        }
                    }

                }
                else
                {
                    // Reset and then recheck. A context queued between the failed TryDequeue and
                    // the Reset would otherwise leave the event cleared with work waiting.
                    _readyEvent.Reset();
                    if (!_contextQueue.IsEmpty)
                        _readyEvent.Set();
                }
            }
        }

        private bool CheckForValidFile(HttpListenerContext context)
        {
            // Develop the response text:
            string path = context.Request.Url.LocalPath;

            // A case-insensitive match of the bare prefix, such as "/APP" for prefix "/app", is
            // redirected to "/app/".
            if (path.ToUpper() == Prefix.ToUpper())
            {
                context.Response.Redirect(Prefix + "/");
                context.Response.Close();
                return true;
            }


            // With an empty prefix, "/" becomes "/index.html"; with prefix "/app", "/app/" becomes
            // "/app/index.html".
            if ((path == Prefix) || (path == Prefix + "/"))
                path += DefaultFileName;

            if (!path.StartsWith(Prefix + "/")) return false;

            // Keeps the leading slash: "/app/css/a.css" becomes "/css/a.css". This is the key form
            // for ValidFiles and the suffix appended to FileRoot.
            path = path.Substring(Prefix.Length);

            string rsp;
            if (ValidFiles.TryGetValue(path, out rsp))
            {
                // A mapped but missing file returns false right away without trying FileRoot.
                if (!File.Exists(rsp))
                    return false;

                using (FileStream fs = new FileStream(rsp, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    byte[] buffer = new byte[fs.Length];
                    // The whole file is read into memory in one Read. A short read throws, and the
                    // worker's catch turns that into a 500.
                    if (fs.Read(buffer, 0, (int)fs.Length) != fs.Length) throw new Exception("Error reading requested file: ");

                    context.Response.ContentType = GetContentTypeByExtension(Path.GetExtension(rsp));
                    context.Response.ContentLength64 = buffer.Length;
                    context.Response.OutputStream.Write(buffer, 0, buffer.Length);
                    context.Response.Close();
                }

                return true;
            }

            if (FileRoot != null)
            {
                string filepath = FileRoot + path;
                // A path that resolves outside FileRoot is treated the same as a missing file. It
                // only falls back to DefaultFileName under FileRoot when ReturnDefaultIfNotFound
                // is set.
                if (!IsInsideFileRoot(filepath) || !File.Exists(filepath))
                {
                    if (!ReturnDefaultIfNotFound) return false;
                    filepath = FileRoot + DefaultFileName;
                    if (!File.Exists(filepath)) return false;
                }

                // Streamed with CopyTo rather than buffered, with Content-Length taken from the
                // file size.
                using (FileStream fs = File.OpenRead(filepath))
                {
                    context.Response.ContentType = GetContentTypeByExtension(Path.GetExtension(filepath));
                    context.Response.ContentLength64 = fs.Length;
                    fs.CopyTo(context.Response.OutputStream);
                    context.Response.Close();

                    return true;
                }
            }

            return false;
        }

        private bool IsInsideFileRoot(string filepath)
        {
            try
            {
                // GetFullPath resolves ".." segments, so "/../x.txt" under root "www" ends up
                // outside it. The added separator keeps a sibling folder such as "www2" from
                // passing the StartsWith test for "www". Any exception, such as invalid path
                // characters, counts as outside.
                string root = Path.GetFullPath(FileRoot + "/");
                string full = Path.GetFullPath(filepath);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool CheckForValidResource(HttpListenerContext context)
        {
            // Develop the response text:
            string path = context.Request.Url.AbsolutePath;
            if (!path.StartsWith(Prefix + "/")) return false;

            // Drops the prefix and its slash: "/app/site.css" becomes "site.css", which is then
            // appended after a dot to ResourceRoot.
            path = path.Substring(Prefix.Length + 1);

            // Search the assembly for resources
            string[] resources = GetType().Assembly.GetManifestResourceNames();
            // Set once, on the first request that gets here. GetType() makes it use the runtime
            // subclass's assembly and type name.
            if (ResourceRoot == null)
                ResourceRoot = GetType().Assembly.GetName().Name + ".Resources." + GetType().Name;

            // Search the assembly for the requested resource
            string resourcePath = ResourceRoot + "." + path;
            // Requires an exact match with a manifest resource name.
            if (!resources.Contains(resourcePath)) return false;

            // It was found, so emit it: 
            Stream stream = GetType().Assembly.GetManifestResourceStream(resourcePath);
            // If the stream is null, the response is closed with no body, and the request still
            // counts as handled.
            if (stream != null)
            {
                byte[] buffer = new byte[stream.Length];
                if (stream.Read(buffer, 0, (int)stream.Length) != stream.Length) throw new Exception("Error reading requested file: ");

                context.Response.ContentType = GetContentTypeByExtension(Path.GetExtension(path));
                context.Response.ContentLength64 = buffer.Length;
                context.Response.OutputStream.Write(buffer, 0, buffer.Length);
            }

            context.Response.Close();
            return true;
        }

        private bool CheckForStaticResponses(HttpListenerContext context)
        {
            // Develop the response text:
            string path = context.Request.Url.AbsolutePath;
            if (!path.StartsWith(Prefix + "/")) return false;

            // Keys in StaticResponses include the leading slash, for example "/status".
            path = path.Substring(Prefix.Length);

            // Search the static responses for the requested path
            string rsp;
            if (StaticResponses.TryGetValue(path, out rsp))
            {
                // ASCII encoding gives one byte per character, so rsp.Length equals the byte
                // count. No content type is set.
                context.Response.OutputStream.Write(Encoding.ASCII.GetBytes(rsp), 0, rsp.Length);
                context.Response.Close();

                return true;
            }
            return false;
        }

        /// <summary>
        /// Expects the dot that Path.GetExtension includes, and ignores case. Unknown or empty
        /// extensions map to application/octet-stream.
        /// </summary>
        public static string GetContentTypeByExtension(string extension)
        {
            switch (extension.ToLower())
            {
                case ".htm":
                case ".html":
                    return "text/html";
                case ".css":
                    return "text/css";
                case ".js":
                    return "application/javascript";
                case ".txt":
                    return "text/plain";
                case ".xml":
                    return "text/xml";
                case ".gif":
                    return "image/gif";
                case ".jpg":
                    return "image/jpeg";
                case ".png":
                    return "image/png";
                case ".svg":
                    return "image/svg+xml";
                default:
                    return "application/octet-stream";
            }
        }
    }
}
