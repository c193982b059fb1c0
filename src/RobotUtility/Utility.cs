//******************************************************************************
// Class:   RobotUtility
// Purpose: To hold common functions for use in robot code (eg: HTTP)
//******************************************************************************
// Caveats: This class contains only static functions. These could be moved into
// other classes that a web robot may already contain.
//******************************************************************************
using System;
using System.Net;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
namespace RobotUtility
{
	/// <summary>
	/// Collection of useful static functions for robot programs
	/// </summary>
	public class Utility
	{
		/// <summary>
		/// Download a web page and return it
		/// </summary>
		/// <param name="url">URL of a web page</param>
		/// <returns>Web page contents</returns>
		public static string GetPage(Uri url)
		{
			try
			{
				//Set up the web request
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
				HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
				Stream respStream = resp.GetResponseStream();
				// Pages are decoded as ASCII, so any byte above 127 becomes '?' in the returned
				// text.
				StreamReader sr = new StreamReader(respStream, Encoding.ASCII);
				string ret = sr.ReadToEnd();
				sr.Close();
				respStream.Close();
				return ret;
			}
			catch (Exception e)
			{
				// Every failure, including a cast of a non-HTTP request, is rethrown with the
				// address attached and the original kept as the inner exception.
				throw new ApplicationException("Error downloading web page " + url.ToString(), e);
			}
		}
		/// <summary>
		/// Get a file from a url and write to local file
		/// </summary>
		/// <param name="url">URL of resource</param>
		/// <param name="file">File destination for downloaded resource</param>
		public static void GetFile(Uri url, string file)
		{
			try
			{
				//Set up the web request
				WebRequest req = WebRequest.Create(url);
				WebResponse resp = req.GetResponse();
				if (resp != null)
				{
					//Get the response stream
					Stream respStream = resp.GetResponseStream();

					//Create our custom stream for writing the data
					FileStream saveFileStream = new FileStream(file, FileMode.Create);
					BinaryWriter saveWriter = new BinaryWriter(saveFileStream);

					//Save data
					byte[] lar = new byte[1024];
					int l = 0;
					// Read may return fewer bytes than asked for; only zero means the end of the
					// stream, so each write uses the count actually read.
					l = respStream.Read(lar, 0, lar.GetLength(0));
					while (l > 0)
					{
						saveWriter.Write(lar, 0, l);
						l = respStream.Read(lar, 0, lar.GetLength(0));
					}

					//Clean up
					respStream.Close();
					// Closing the writer flushes its buffered data before the file stream is
					// closed.
					saveWriter.Close();
					saveFileStream.Close();
				}
				else
				{
					throw new ApplicationException("No response to web request");
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException("Error downloading file : " + url.ToString() + " to file " + file, e);
			}
		}
		/// <summary>
		/// Get a redirected URL
		/// </summary>
		/// <param name="url">URL to find redirected URL of</param>
		/// <returns>The new URL</returns>
		public static Uri GetRedirect(Uri url)
		{
			try
			{
				//Set up the web request
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
				HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
				// ResponseUri is the address after any automatic redirects were followed, so a
				// link that does not redirect returns its own address.
				return new Uri(resp.ResponseUri.AbsoluteUri);
			}
			catch (Exception e)
			{
				throw new ApplicationException("Error getting page redirect : " + url.ToString(), e);
			}
		}
		/// <summary>
		/// Perform a regex to extract something out of some html
		/// </summary>
		/// <param name="tosearch">HTML source to search</param>
		/// <param name="regex">String format of a regular expression to perform</param>
		/// <returns>Value captured by the "val" group of the regex</returns>
		public static string ExtractValue(string tosearch, string regex)
		{
			try
			{
				// Run the expression over the web page content
				Regex r = new Regex(regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
				// With no match, or no group named "val", Value is an empty string, so callers
				// cannot tell "not found" from an empty capture.
				string ret = r.Match(tosearch).Groups["val"].Value;
				return ret;
			}
			catch (Exception e)
			{
				throw new ApplicationException("Error extracting value using regex " + regex, e);
			}
		}
	}
}
