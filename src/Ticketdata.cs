using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// Client of the online ticket catalogue on the update server. The catalogue comes through
/// FTPServer.GetTicketData_net in the Database.txt layout: five-line records of barcode, name,
/// price, rate and pack value, with a blank line allowed before the pack value.
/// </summary>
static class Ticketdata
{
	/// <summary>
	/// The catalogue as a list of records of five fields, or an empty list when it cannot be read.
	/// </summary>
	private static List<string[]> ReadCatalogue()
	{
		List<string[]> records = new List<string[]>();
		try
		{
			Stream stream = FTPServer.GetTicketData_net();
			StreamReader sr = new StreamReader(stream);
			string[] lines = sr.ReadToEnd().Replace("\r", "").Split('\n');
			sr.Close();

			for (int i = 0; i + 4 < lines.Length; i += 5)
			{
				if (lines[i].Trim().Length == 0)
				{
					i -= 4;
					continue;
				}
				string[] record = new string[5];
				for (int f = 0; f < 4; f++)
					record[f] = lines[i + f].Trim();
				if (lines[i + 4].Trim().Length == 0 && i + 5 < lines.Length)
					i++;
				record[4] = lines[i + 4].Trim();
				records.Add(record);
			}
		}
		catch (Exception)
		{
		}
		return records;
	}

	/// <summary>
	/// "name:price:rate:packsize" of the barcode in the catalogue of the state, or "" when it is
	/// not there. Mode 0 gives the first entry; any other mode gives every entry of the barcode,
	/// four fields each, all joined by ':'.
	/// </summary>
	public static string GET_Data(string barcode, string state, int mode)
	{
		string data = "";
		List<string[]> records = ReadCatalogue();
		for (int i = 0; i < records.Count; i++)
		{
			if (records[i][0].Equals(barcode.Trim()))
			{
				if (data.Length > 0)
					data = data + ":";
				data = data + records[i][1] + ":" + records[i][2] + ":" + records[i][3] + ":" + records[i][4];
				if (mode == 0)
					break;
			}
		}
		return data;
	}

	/// <summary>
	/// The whole catalogue of the state as "barcode:name:price:rate:pack:" repeated, or "".
	/// </summary>
	public static string CopyAllFromNet(string state)
	{
		StringBuilder data = new StringBuilder();
		List<string[]> records = ReadCatalogue();
		for (int i = 0; i < records.Count; i++)
			data.Append(string.Join(":", records[i])).Append(":");
		return data.ToString();
	}

	/// <summary>
	/// Sends a pack that the catalogue lacks, in the same five-line layout followed by the account
	/// name, as &lt;state&gt;upload/&lt;barcode&gt;.txt on the update server. Failures are ignored.
	/// </summary>
	public static void UploadTicket(string bar, string name, string price, string rate, string packValue, string state, string account)
	{
		try
		{
			string folder = state.Trim() + "upload";
			string record = bar + "\r\n" + name + "\r\n" + price + "\r\n" + rate + "\r\n" + packValue + "\r\n" + account + "\r\n";
			if (!FTPServer.Check_Directory(folder))
				FTPServer.CreateFTPDirectory(folder);
			FTPServer.UploadFile(Encoding.UTF8.GetBytes(record), folder, bar.Trim() + ".txt");
		}
		catch (Exception)
		{
		}
	}
}
