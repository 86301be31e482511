// Stand-in for the studio's cross-promotion web server: serves the static files of promo/ (the XML
// documents XMLParsingURL and MTSReadXML read, and a blank PNG for each image they name) on 127.0.0.1.
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

public static class PromoServer
{
	public const string Address = "http://127.0.0.1:8787/";
	static HttpListener listener;

	public static void Start()
	{
		if (listener != null) return;
		listener = new HttpListener();
		listener.Prefixes.Add(Address);
		listener.Start();
		string root = Path.Combine(AppContext.BaseDirectory, "promo");
		Task.Run(() =>
		{
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				string file = Path.Combine(root, Path.GetFileName(context.Request.Url.AbsolutePath));
				if (File.Exists(file)) context.Response.OutputStream.Write(File.ReadAllBytes(file));
				else context.Response.StatusCode = 404;
				context.Response.Close();
			}
		});
	}
}
