/*
 * Starts a Windows Forms application, refusing to run a second copy, and serves help text from an
 * embedded resource. main checks every process on the machine and exits with code 1 once a second
 * "GUI" or "Lottery Tracking System" is found; errors in that scan are ignored. It then sets up
 * rendering, calls InitGuard.EnsureInitialized and runs Form1 until it closes. sw parses the
 * "help" resource into titled sections and returns the body whose title matches the request.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using GUI;

internal partial class Module1
{
	[STAThread]
	internal static int Main(string[] args)
	{
		return main(args);
	}

	internal static void exit(int code)
	{
		Environment.Exit(code);
	}

	[STAThread]
	internal static int main(string[] args)
	{
		try
		{
			int num = 0;
			Process[] processes = Process.GetProcesses(Environment.MachineName);
			for (int i = 0; i < checked((int)processes.Length); i = checked(i + 1))
			{
				// Process.ToString gives "System.Diagnostics.Process (name)": the parentheses
				// become spaces, the 26-character type name is removed, and trimming leaves only
				// the name.
				string text = processes[i].ToString().Replace('(', ' ').ToString().Replace(')', ' ')
					.ToString()
					.Remove(0, 26)
					.ToString()
					.Trim();
				if (text.Equals("GUI") || text.Equals("Lottery Tracking System"))
				{
					// The current process is counted too, so exit happens only at the second
					// match.
					num++;
					if (num > 1)
					{
						exit(1);
					}
				}
			}
		}
		catch (Exception)
		{
		}
		Application.EnableVisualStyles();
		// This must run before any window is created, so it comes before Application.Run.
		Application.SetCompatibleTextRenderingDefault(false);
		InitGuard.EnsureInitialized();
		Application.Run(new Form1());
		return 0;
	}

	internal static unsafe string sw(helping* self, string items)
	{
		string text = null;
		string body = null;
		cliext.ConfigStore vector = new cliext.ConfigStore();
		ResourceManager resourceManager = new ResourceManager("GUI.GlobalResources", Assembly.GetExecutingAssembly());
		StreamReader streamReader = new StreamReader((Stream)resourceManager.GetObject("help"));
		try
		{
			// Each section is a title line, then body lines up to a "---" line; if the stream ends
			// first, ReadLine returns null and the NullReferenceException handler returns "No Data
			// Found".
			while (streamReader.Peek() != -1)
			{
				string title = streamReader.ReadLine();
				text = streamReader.ReadLine();
				while (!text.Equals("---"))
				{
					body = body + text + "\n";
					text = streamReader.ReadLine();
					if (text.Equals("---"))
					{
						break;
					}
				}
				// Stored at the end as "title|body"; body is then reset so sections don't run
				// together.
				vector.insert_n(vector._Mysize, 1, title + "|" + body);
				body = "";
			}
			streamReader.Close();
			for (int num = 0; num < vector._Mysize; num++)
			{
				// The request is matched against the title and the body is returned. Each body line
				// keeps its trailing "\n".
				if (vector[num].Contains("|") && vector[num].Split('|')[0].Equals(items))
				{
					text = vector[num].Split('|')[1];
					break;
				}
			}
			vector.erase_n(0, vector._Mysize);
			if (vector != null)
			{
				vector.Dispose();
			}
			resourceManager.ReleaseAllResources();
			if (resourceManager is IDisposable disposable)
			{
				disposable.Dispose();
			}
			body = null;
			return text;
		}
		catch (FileNotFoundException)
		{
			MessageBox.Show("help.txt is not found");
			streamReader.Close();
			resourceManager.ReleaseAllResources();
			return "No Data Found";
		}
		catch (EndOfStreamException)
		{
			streamReader.Close();
			resourceManager.ReleaseAllResources();
			return "No Data Found";
		}
		catch (IOException)
		{
			streamReader.Close();
			resourceManager.ReleaseAllResources();
			return "No Data Found";
		}
		catch (NullReferenceException)
		{
			streamReader.Close();
			resourceManager.ReleaseAllResources();
			return "No Data Found";
		}
	}
}
