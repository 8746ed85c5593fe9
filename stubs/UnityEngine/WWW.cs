// Stand-in for the Unity engine's WWW: a real HTTP GET, started when constructed and finished in the background.
// Each request takes the process's proxy setting (HttpClient.DefaultProxy) as it is when the request starts.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWW : IDisposable
	{
		private readonly Task<string> request;

		public WWW (string url)
		{
			request = Fetch (url);
		}

		private static async Task<string> Fetch (string url)
		{
			using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds (10) })
			using (HttpResponseMessage response = await client.GetAsync (url).ConfigureAwait (false))
			{
				response.EnsureSuccessStatusCode ();
				return await response.Content.ReadAsStringAsync ().ConfigureAwait (false);
			}
		}

		public bool isDone
		{
			get { return request.IsCompleted; }
		}

		// Null while running and on success; otherwise why the request failed.
		public string error
		{
			get
			{
				if (request.IsFaulted)
				{
					return request.Exception.GetBaseException ().Message;
				}
				return request.IsCanceled ? "Request timeout" : null;
			}
		}

		// The request's client is released when the request ends; nothing more is held.
		public void Dispose ()
		{
		}
	}
}
