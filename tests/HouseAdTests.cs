/*
 * Starts the ad server on a free loopback port in a background thread and routes HttpClient
 * through it as a proxy. It checks that the menu's house ad shows its banner and opens the link
 * from ad.txt. It also checks that the ad object is gone when the link isn't http or the proxy
 * can't be reached. The finally block puts back the file and the proxy.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

public class HouseAdTests : PlayerTest
{
	/// <summary>
	/// Port 0 lets the system pick a free port, which is then released for the server to bind.
	/// </summary>
	static int FreePort()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	[Fact]
	public void HouseAdShowsItsBannerAndOpensItsLinkOrGoes()
	{
		IWebProxy direct = HttpClient.DefaultProxy;
		int port = FreePort();
		new Thread(() => AdServer.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
		// A connection made while the listener starts can crash it, so the test waits for its word.
		SpinWait.SpinUntil(() => System.Array.IndexOf(Printed, "ad server on port " + port) >= 0, 10000);
		string link = Path.Combine(System.AppContext.BaseDirectory, "ad.txt");
		string text = File.ReadAllText(link);
		try
		{
			HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
			LoadMenu();
			Assert.NotNull(Get<UITexture>("futureAd").mainTexture);
			Run("click futureAd");
			Assert.Contains("OpenURL: " + text, Printed);

			File.WriteAllText(link, "ftp://example.org/ad");
			LoadMenu();
			Assert.Null(GameObject.Find("futureAd"));

			// A fresh free port has nothing listening, so the downloads fail.
			HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + FreePort());
			LoadMenu();
			Assert.Null(GameObject.Find("futureAd"));
		}
		finally
		{
			File.WriteAllText(link, text);
			HttpClient.DefaultProxy = direct;
		}
	}
}
