// Stand-in for Unity's WWW and WWWForm: a real HTTP request (HttpClient, which honours http_proxy)
// with a short timeout; a coroutine that yields it waits until it is done.
using System;
using System.Collections.Generic;
using System.Net.Http;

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
		private readonly string url;
		private readonly WWWForm form;
		private bool done;
		private byte[] bytes;

		public string error { get; private set; }

		public string text { get { return bytes == null ? string.Empty : System.Text.Encoding.UTF8.GetString (bytes); } }

		public Texture2D texture { get { return bytes == null || bytes.Length == 0 ? null : new Texture2D { name = url }; } }

		public WWW (string url) : this (url, null)
		{
		}

		public WWW (string url, WWWForm form)
		{
			this.url = url;
			this.form = form;
		}

		/// <summary>Sends the request on the engine's thread, so that a coroutine's wait needs no
		/// other thread.</summary>
		internal void Wait ()
		{
			if (done)
				return;
			done = true;
			try {
				HttpRequestMessage request = new HttpRequestMessage (form == null ? HttpMethod.Get : HttpMethod.Post, url);
				if (form != null)
					request.Content = new FormUrlEncodedContent (form.fields);
				HttpResponseMessage response = client.Send (request);
				response.EnsureSuccessStatusCode ();
				bytes = response.Content.ReadAsByteArrayAsync ().Result;
			} catch (Exception e) {
				error = e.Message;
			}
		}
	}
}
