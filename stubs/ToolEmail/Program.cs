/*
 * Stand-in for ToolEmail.exe, the maker's mail helper that the engine starts to compose a
 * message when no desktop mail client runs. It takes the arguments MedullaEnigmaClr.SendEmail
 * builds (-detach, -to, -subject, -body, -file for each attachment, -send), writes the message
 * with its attachments as an .eml file (MIME) into the user's outbox folder,
 * LocalApplicationData/ToolEmail/Outbox, prints the file's path and exits. Nothing is sent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ToolEmail
{
	static class Program
	{
		static int Main(string[] args)
		{
			string to = "", subject = "", body = "";
			List<string> files = new List<string>();
			for (int i = 0; i < args.Length; i++)
			{
				string value = (i + 1 < args.Length) ? args[i + 1] : "";
				switch (args[i])
				{
				case "-to": to = value; i++; break;
				case "-subject": subject = value; i++; break;
				case "-body": body = value; i++; break;
				case "-file": files.Add(value); i++; break;
				case "-detach":
				case "-send":
					break;
				default:
					Console.Error.WriteLine("ToolEmail: unknown argument " + args[i]);
					return 2;
				}
			}
			try
			{
				string outbox = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ToolEmail"), "Outbox");
				Directory.CreateDirectory(outbox);
				string fileName = Path.Combine(outbox, DateTime.UtcNow.ToString("yyyyMMdd-HHmmss") + "-" + Guid.NewGuid().ToString("N") + ".eml");
				File.WriteAllText(fileName, Compose(to, subject, body, files), Encoding.ASCII);
				Console.WriteLine(fileName);
				return 0;
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine("ToolEmail: " + ex.Message);
				return 1;
			}
		}

		static string Compose(string to, string subject, string body, List<string> files)
		{
			string boundary = "=_" + Guid.NewGuid().ToString("N");
			StringBuilder mail = new StringBuilder();
			mail.Append("To: ").Append(to).Append("\r\n");
			mail.Append("Subject: ").Append(EncodeWord(subject)).Append("\r\n");
			mail.Append("Date: ").Append(DateTime.Now.ToString("ddd, dd MMM yyyy HH:mm:ss ", System.Globalization.CultureInfo.InvariantCulture)).Append(DateTime.Now.ToString("zzz").Replace(":", "")).Append("\r\n");
			mail.Append("MIME-Version: 1.0\r\n");
			mail.Append("Content-Type: multipart/mixed; boundary=\"").Append(boundary).Append("\"\r\n\r\n");
			mail.Append("--").Append(boundary).Append("\r\n");
			mail.Append("Content-Type: text/plain; charset=utf-8\r\nContent-Transfer-Encoding: base64\r\n\r\n");
			mail.Append(Base64Lines(Encoding.UTF8.GetBytes(body.Replace("\r\n", "\n").Replace("\n", "\r\n"))));
			foreach (string file in files)
			{
				string name = EncodeWord(Path.GetFileName(file));
				mail.Append("--").Append(boundary).Append("\r\n");
				mail.Append("Content-Type: application/octet-stream; name=\"").Append(name).Append("\"\r\n");
				mail.Append("Content-Transfer-Encoding: base64\r\n");
				mail.Append("Content-Disposition: attachment; filename=\"").Append(name).Append("\"\r\n\r\n");
				mail.Append(Base64Lines(File.ReadAllBytes(file)));
			}
			mail.Append("--").Append(boundary).Append("--\r\n");
			return mail.ToString();
		}

		/// <summary>
		/// Plain ASCII stays as it is; other text becomes an RFC 2047 UTF-8 word.
		/// </summary>
		static string EncodeWord(string text)
		{
			foreach (char c in text)
			{
				if (c < ' ' || c > '~' || c == '"')
				{
					return "=?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(text)) + "?=";
				}
			}
			return text;
		}

		static string Base64Lines(byte[] data)
		{
			string text = Convert.ToBase64String(data);
			StringBuilder lines = new StringBuilder();
			for (int i = 0; i < text.Length; i += 76)
			{
				lines.Append(text, i, Math.Min(76, text.Length - i)).Append("\r\n");
			}
			return lines.ToString();
		}
	}
}
