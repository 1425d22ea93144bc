/*
 * Looks up the machine's public IP address, its region and a text file from web services,
 * returning text and falling back to empty or "0" strings instead of throwing. The region comes
 * from GET_STATE, which passes the XML from GETSTATE to readXML, which reads it through
 * GenerateStreamFromString.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;

internal class Locations
{
	public static string GETIP()
	{
		WebRequest webRequest = null;
		try
		{
			webRequest = WebRequest.Create("http://checkip.dyndns.org");
			webRequest.Method = "POST";
			webRequest.Timeout = 1000;
			WebResponse response = webRequest.GetResponse();
			StreamReader streamReader = new StreamReader(response.GetResponseStream());
			try
			{
				string text = streamReader.ReadToEnd().Split(new char[1] { ':' })[1].Substring(1)
					.Split(new char[1] { '<' })[0];
				IDisposable disposable;
				if ((disposable = webRequest as IDisposable) != null)
				{
					disposable.Dispose();
				}
				if (response != null)
				{
					((IDisposable)response).Dispose();
				}
				streamReader.Close();
				return text;
			}
			catch (Exception)
			{
				// A parse failure returns "0", while a failed request falls through to "".
				return "0";
			}
		}
		catch (Exception)
		{
		}
		return "";
	}

	public static string GETSTATE()
	{
		try
		{
			WebRequest webRequest = WebRequest.Create("http://ip-api.com/xml");
			webRequest.Timeout = 5000;
			WebResponse response = webRequest.GetResponse();
			StreamReader streamReader = new StreamReader(response.GetResponseStream());
			string result = streamReader.ReadToEnd();
			streamReader.Close();
			IDisposable disposable;
			if ((disposable = webRequest as IDisposable) != null)
			{
				disposable.Dispose();
			}
			if (response != null)
			{
				((IDisposable)response).Dispose();
			}
			return result;
		}
		catch (Exception)
		{
		}
		return "";
	}

	public static string readXML(string xml, string elementName)
	{
		string result = "";
		try
		{
			XmlReader xmlReader = XmlReader.Create(GenerateStreamFromString(xml));
			// ReadToDescendant stops on the first matching start tag; the following Read moves
			// onto its text node, so an empty element yields "".
			if (xmlReader.ReadToDescendant(elementName) && xmlReader.Read())
			{
				result = xmlReader.Value.Trim();
			}
			xmlReader.Close();
		}
		catch (Exception)
		{
		}
		return result;
	}

	public static Stream GenerateStreamFromString(string s)
	{
		MemoryStream memoryStream = new MemoryStream();
		StreamWriter streamWriter = new StreamWriter(memoryStream);
		streamWriter.Write(s);
		streamWriter.Flush();
		// Rewinds so the XmlReader starts at the first byte; the writer is left undisposed so the
		// stream stays open.
		memoryStream.Position = 0L;
		return memoryStream;
	}

	public static string GET_STATE()
	{
		return readXML(GETSTATE(), "region");
	}

	public static string readHTML(string Read, object Value)
	{
		// Slashes go first, so the closing-tag patterns below are matched without them.
		Read = Read.Replace("/", "");
		Read = Read.Replace("th><td><span>", "-");
		Read = Read.Replace("<span><td><tr>", "-");
		Read = Read.Replace("<h1>", "-");
		return Read.Replace("<h2>", "-");
	}

	public static string GET_PACKSTATS(string state)
	{
		try
		{
			WebClient webClient = new WebClient();
			// The trimmed state string becomes the file name, e.g. " TX " requests "TX.txt".
			Stream stream = webClient.OpenRead("http://packstats.example/GameType/" + state.Trim() + ".txt");
			webClient.Dispose();
			StreamReader streamReader = new StreamReader(stream);
			try
			{
				string result = streamReader.ReadToEnd();
				streamReader.Close();
				return result;
			}
			catch (Exception)
			{
				return "";
			}
		}
		catch (Exception)
		{
		}
		return "";
	}
}
