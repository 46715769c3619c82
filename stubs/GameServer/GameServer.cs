// Stand-in for the game server that WWWTest asks: an HttpListener on the port given on its command line
// that answers get_person_info.php with what it computes from the query, the user id it was asked for.
using System;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

public static class GameServer
{
    public static void Main(string[] args)
    {
        Start(int.Parse(args[0]));
        Console.WriteLine("game server stand-in listening on port " + args[0]);
        Thread.Sleep(Timeout.Infinite);
    }

    // Any host name, so requests sent through it as a proxy are answered too.
    public static HttpListener Start(int port)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://+:" + port + "/");
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                try
                {
                    HttpListenerContext context = listener.GetContext();
                    string user = context.Request.QueryString["userid"];
                    bool known = context.Request.Url.AbsolutePath.EndsWith("/get_person_info.php") && user != null;
                    byte[] body = Encoding.UTF8.GetBytes(known ? JsonSerializer.Serialize(new { userid = user, name = "player " + user }) : "not found");
                    context.Response.StatusCode = known ? 200 : 404;
                    context.Response.OutputStream.Write(body);
                    context.Response.Close();
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    // A dropped client, or the listener stopping.
                }
            }
        }) { IsBackground = true }.Start();
        return listener;
    }
}
