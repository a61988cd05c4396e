// Stand-in for the game's servers and GalraTec's account server: the HTTP listener on 127.0.0.1
// that hands each request to the SSO, account, ESI and image parts in turn.
using System.Net;
using System.Text;
using System.Threading;

namespace EveServer;

public sealed class StandInServer : IDisposable
{
    private readonly HttpListener _listener = new();
    private readonly Sso _sso;
    private readonly Account _account;
    private readonly Esi _esi;

    public StandInServer(int port, string dataDir, string sdeDir, string stateDir)
    {
        Port = port;
        _sso = new Sso(Path.Combine(dataDir, "sso"), stateDir);
        _account = new Account(Path.Combine(dataDir, "account"), sdeDir, BaseUrl);
        _esi = new Esi(Path.Combine(dataDir, "esi"), _sso);
        // Bound to 127.0.0.1 alone, so a request must name 127.0.0.1:<port> as its Host.
        _listener.Prefixes.Add(BaseUrl);
    }

    public int Port { get; }

    public string BaseUrl => $"http://127.0.0.1:{Port}/";

    /// <summary>
    /// The public JSON Web Key the SSO's access tokens are signed with.
    /// </summary>
    public string SigningKey => _sso.PublicJwk;

    public void Start()
    {
        _listener.Start();
        new Thread(Listen) { IsBackground = true, Name = "EveServer" }.Start();
    }

    public void Dispose()
    {
        if (_listener.IsListening)
            _listener.Stop();
        _listener.Close();
    }

    private void Listen()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            try { context = _listener.GetContext(); }
            catch (Exception) { return; }
            ThreadPool.QueueUserWorkItem(_ => Handle(context));
        }
    }

    private void Handle(HttpListenerContext context)
    {
        var exchange = new Exchange(context);
        try
        {
            if (!(_sso.Handle(exchange) || _account.Handle(exchange) || _esi.Handle(exchange) || Images.Handle(exchange)))
                exchange.Json(404, "{\"error\":\"Not found\"}");
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine($"{exchange.Method} {exchange.Path}: {ex}");
            try { exchange.Json(500, "{\"error\":\"Internal error\"}"); } catch (Exception) { }
        }
        finally
        {
            try { context.Response.Close(); } catch (Exception) { }
        }
    }
}

/// <summary>
/// One request and its answer.
/// </summary>
public sealed class Exchange
{
    private readonly HttpListenerContext _context;
    private string _body;

    public Exchange(HttpListenerContext context)
    {
        _context = context;
        Path = context.Request.Url.AbsolutePath;
        Query = System.Web.HttpUtility.ParseQueryString(context.Request.Url.Query);
    }

    public string Method => _context.Request.HttpMethod;
    public string Path { get; }
    public System.Collections.Specialized.NameValueCollection Query { get; }
    public HttpListenerResponse Response => _context.Response;

    public string Body
    {
        get
        {
            if (_body == null)
            {
                using var reader = new StreamReader(_context.Request.InputStream, Encoding.UTF8);
                _body = reader.ReadToEnd();
            }
            return _body;
        }
    }

    public string BearerToken
    {
        get
        {
            string auth = _context.Request.Headers["Authorization"];
            return auth != null && auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? auth.Substring(7).Trim() : null;
        }
    }

    public void Json(int status, string json) => Send(status, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(json));

    public void Send(int status, string contentType, byte[] body)
    {
        Response.StatusCode = status;
        if (body == null || body.Length == 0)
            return;
        Response.ContentType = contentType;
        Response.ContentLength64 = body.Length;
        Response.OutputStream.Write(body, 0, body.Length);
    }

    public void Redirect(string location)
    {
        Response.StatusCode = 302;
        Response.RedirectLocation = location;
    }
}
