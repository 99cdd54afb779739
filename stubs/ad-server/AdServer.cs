// Stand-in for the house-ad server that FutureAd asks for its link and banner: it serves this
// folder's ad.txt and ad.png on the loopback port given on the command line. The game reaches it
// through the http_proxy setting, so FutureAd keeps its own URLs.
using System;
using System.IO;
using System.Net;

public static class AdServer
{
	public static void Main(string[] args)
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://*:" + args[0] + "/");
		listener.Start();
		Console.WriteLine("ad server on port " + args[0]);
		while (true)
		{
			HttpListenerContext context = listener.GetContext();
			string file = Path.Combine(AppContext.BaseDirectory, Path.GetFileName(context.Request.Url.AbsolutePath));
			if (File.Exists(file))
				context.Response.OutputStream.Write(File.ReadAllBytes(file));
			else
				context.Response.StatusCode = 404;
			context.Response.Close();
		}
	}
}
