// Stand-in for the game's reporting server (not the real service): a small HTTP server on 127.0.0.1
// that answers GET /session with {"gameVars": "<blocks>"}. The blocks come from the data file
// gamevars.json beside this file (a JSON array of objects), each sent in the format GameVars reads:
// the object's UTF-8 JSON as one CLZF2 block (2-byte big-endian length, then LZF literal runs), in
// base64. A block whose MD5 the client already reported in gvh is sent as "@index" instead.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;

public class ReportingServer : IDisposable
{
	readonly HttpListener m_Listener = new HttpListener();
	readonly List<string> m_Blocks = new List<string>();
	readonly Thread m_Thread;

	public string Url { get; private set; }
	/// <summary>The query strings of the session reports received.</summary>
	public List<string> Sessions { get; } = new List<string>();

	public ReportingServer(string dataFile = null)
	{
		dataFile = dataFile ?? Path.Combine(AppContext.BaseDirectory, "ReportingServer", "gamevars.json");
		using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(dataFile)))
			foreach (JsonElement block in doc.RootElement.EnumerateArray())
				m_Blocks.Add(block.GetRawText());
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		Url = "http://127.0.0.1:" + port + "/";
		m_Listener.Prefixes.Add(Url);
		m_Listener.Start();
		m_Thread = new Thread(Serve) { IsBackground = true };
		m_Thread.Start();
	}

	void Serve()
	{
		while (m_Listener.IsListening)
		{
			HttpListenerContext context;
			try { context = m_Listener.GetContext(); }
			catch (Exception) { return; }
			string body = "{}";
			if (context.Request.Url.AbsolutePath == "/session")
			{
				lock (Sessions)
					Sessions.Add(context.Request.Url.Query);
				body = "{\"gameVars\": \"" + GameVarsFor(context.Request.QueryString["gvh"] ?? "") + "\"}";
			}
			else
				context.Response.StatusCode = 404;
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			try
			{
				context.Response.ContentType = "application/json";
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
			catch (Exception) { } // the client or the listener went away while answering
		}
	}

	string GameVarsFor(string gvh)
	{
		List<string> known = new List<string>(gvh.Split(','));
		List<string> tokens = new List<string>();
		foreach (string json in m_Blocks)
		{
			byte[] data = Encoding.UTF8.GetBytes(json);
			int index = known.IndexOf(Convert.ToHexString(MD5.HashData(data)).ToLowerInvariant());
			tokens.Add(index >= 0 ? "@" + index : Convert.ToBase64String(Block(data)));
		}
		return string.Join(",", tokens);
	}

	// LZF literal runs of at most 32 bytes each, framed by the payload length.
	static byte[] Block(byte[] data)
	{
		List<byte> payload = new List<byte>();
		for (int i = 0; i < data.Length; i += 32)
		{
			int run = Math.Min(32, data.Length - i);
			payload.Add((byte)(run - 1));
			for (int j = 0; j < run; j++)
				payload.Add(data[i + j]);
		}
		payload.InsertRange(0, new[] { (byte)(payload.Count >> 8), (byte)(payload.Count & 0xff) });
		return payload.ToArray();
	}

	public void Dispose() { m_Listener.Close(); }
}
