// Stand-in for the ads portal (the web service behind ElteTixService.asmx that WebData posts to): a small
// program on 127.0.0.1 that answers any POST with the settings file it is given, where "{portal}" stands
// for its own address, and a GET with the file of that name from the settings file's folder (the images).
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

public static class AdPortal {
	public static void Main(string[] args) {
		int port = 0;
		if (args.Length != 2 || !int.TryParse(args[0], out port) || !File.Exists(args[1])) {
			Console.Error.WriteLine("usage: AdPortal PORT SETTINGS.json");
			Environment.Exit(2);
		}
		Start(port, args[1]);
		Console.WriteLine("Ads portal on http://127.0.0.1:" + port + ", answering with " + Path.GetFullPath(args[1]));
		Thread.Sleep(Timeout.Infinite);
	}

	// Serves on a background thread until the listener is closed.
	public static HttpListener Start(int port, string settingsFile) {
		string address = "http://127.0.0.1:" + port;
		string settings = Path.GetFullPath(settingsFile);
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add(address + "/");
		listener.Start();
		new Thread(() => {
			try {
				while (true)
					Answer(listener.GetContext(), address, settings);
			} catch (HttpListenerException) {
			} catch (ObjectDisposedException) {
			}
		}) { IsBackground = true }.Start();
		return listener;
	}

	static void Answer(HttpListenerContext context, string address, string settings) {
		HttpListenerRequest request = context.Request;
		string file = request.HttpMethod == "POST" ? settings : Path.Combine(Path.GetDirectoryName(settings), Path.GetFileName(request.Url.AbsolutePath));
		byte[] body = new byte[0];
		if (!File.Exists(file))
			context.Response.StatusCode = 404;
		else if (request.HttpMethod == "POST")
			body = Encoding.UTF8.GetBytes(File.ReadAllText(file).Replace("{portal}", address));
		else
			body = File.ReadAllBytes(file);
		Console.WriteLine(request.HttpMethod + " " + request.Url.AbsolutePath + " " + context.Response.StatusCode);
		context.Response.OutputStream.Write(body, 0, body.Length);
		context.Response.Close();
	}
}
