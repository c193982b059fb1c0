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
			HttpWebResponse resp = null;
			try
			{
				//Set up the web request
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
				resp = (HttpWebResponse)req.GetResponse();
				Stream respStream = resp.GetResponseStream();
				// Pages are decoded as UTF-8, which reads plain ASCII pages the same.
				StreamReader sr = new StreamReader(respStream, Encoding.UTF8);
				string ret = sr.ReadToEnd();
				sr.Close();
				respStream.Close();
				return ret;
			}
			catch (Exception e)
			{
				// A response that was opened is closed, so that its connection is released.
				if (resp != null)
					resp.Close();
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
			WebResponse resp = null;
			FileStream saveFileStream = null;
			try
			{
				//Set up the web request
				WebRequest req = WebRequest.Create(url);
				resp = req.GetResponse();
				if (resp != null)
				{
					//Get the response stream
					Stream respStream = resp.GetResponseStream();

					//Create our custom stream for writing the data
					saveFileStream = new FileStream(file, FileMode.Create);
					BinaryWriter saveWriter = new BinaryWriter(saveFileStream);

					//Save data
					byte[] buffer = new byte[1024];
					int count = 0;
					// Read may return fewer bytes than asked for; only zero means the end of the
					// stream, so each write uses the count actually read.
					count = respStream.Read(buffer, 0, buffer.GetLength(0));
					while (count > 0)
					{
						saveWriter.Write(buffer, 0, count);
						count = respStream.Read(buffer, 0, buffer.GetLength(0));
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
				// A failed transfer leaves neither the file nor the response open.
				if (saveFileStream != null)
					saveFileStream.Close();
				if (resp != null)
					resp.Close();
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
				Uri ret = new Uri(resp.ResponseUri.AbsoluteUri);
				// The response is closed, so that its connection goes back to the pool.
				resp.Close();
				return ret;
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
				return r.Match(tosearch).Groups["val"].Value;
			}
			catch (Exception e)
			{
				throw new ApplicationException("Error extracting value using regex " + regex, e);
			}
		}
	}
}
