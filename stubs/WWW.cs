// Stand-in for Unity's WWW and WWWForm: a real HTTP request (HttpClient, which honours http_proxy)
// with a short timeout; a coroutine that yields it waits until it is done.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly Dictionary<string, string> fields = new Dictionary<string, string> ();

		public void AddField (string fieldName, string value)
		{
			fields [fieldName] = value;
		}
	}

	public class WWW
	{
		private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds (2) };
		private readonly Task request;
		private byte[] bytes;
		private readonly string url;

		public string error { get; private set; }

		public string text { get { return bytes == null ? string.Empty : System.Text.Encoding.UTF8.GetString (bytes); } }

		public Texture2D texture { get { return bytes == null || bytes.Length == 0 ? null : new Texture2D { name = url }; } }

		public WWW (string url) : this (url, null)
		{
		}

		public WWW (string url, WWWForm form)
		{
			this.url = url;
			request = Send (form);
		}

		private async Task Send (WWWForm form)
		{
			try {
				HttpResponseMessage response = form == null ? await client.GetAsync (url) : await client.PostAsync (url, new FormUrlEncodedContent (form.fields));
				response.EnsureSuccessStatusCode ();
				bytes = await response.Content.ReadAsByteArrayAsync ();
			} catch (Exception e) {
				error = e.Message;
			}
		}

		internal void Wait ()
		{
			request.Wait ();
		}
	}
}
