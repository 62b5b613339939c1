/*
 * Fetches or loads one HTML page at a time and keeps it in the shared static m_HtmlString.
 * HTML_Get and the HTML_GetHttps overloads download a page, and HTML_Load reads one from a file
 * picked in a dialog. HTML_Show and HTML_GetProxy echo m_URL and the stored page, and HTML_Save
 * writes that page to a chosen file. Methods that produce text append to the caller's string
 * rather than replace it, and each reports its outcome as an AppErrorCode.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.IO;
using System.Windows.Forms;

namespace DRADAVAN
{
    public static class HTML
    {

        /// <summary>
        /// Last page fetched or loaded; HTML_Save writes it and HTML_Show returns it.
        /// </summary>
        public static string m_HtmlString = "";
        /// <summary>
        /// Created by the first HTML_Get and reused by later calls.
        /// </summary>
        public static WebClient m_WebClient;
        public static string m_ProxyServer = "";
        /// <summary>
        /// Read by HTML_Get, HTML_Show, HTML_GetProxy and the private HTML_GetHttps; callers set it
        /// before those calls.
        /// </summary>
        public static string m_URL = "";

        public static string AddHttpPrefix(string theURL)
        {
            if (Regex.IsMatch(theURL, "http://", RegexOptions.IgnoreCase))
                return theURL;
            else if (Regex.IsMatch(theURL, "https://", RegexOptions.IgnoreCase))
                return theURL;
            else
                return "http://" + theURL;
        }  // End of AddHttpPrefix method.
        //
        public static AppErrorCode HTML_Get(
                                          ref string theResultString
                                          )
        {
            // The prefixed address stays local; m_URL is not changed, so HTML_Show still reports
            // the text as the caller set it.
            string theActualURL = AddHttpPrefix(m_URL);
            //
            if (m_ProxyServer.Length > 0) // Specified.
            {
               // Leave address unchanged.
            }
            else
            {
                // Leave address unchanged.
            }
            //
            theResultString = theResultString + string.Format("URL={0}\r\n", theActualURL);
            //
            if (m_WebClient == null)
                m_WebClient = new WebClient();
            //
            try
            {
                // A failed download leaves m_HtmlString with the previous page.
                m_HtmlString = m_WebClient.DownloadString(theActualURL);
            }
            catch (Exception e)
            {
                // Errors are reported in the text and by the return value.
                theResultString = theResultString + e.Message + "\r\n";
                // On failure the output holds only the URL line and the message, not any page.
                return AppErrorCode.APP_Error_Exception;
            }
            //
            theResultString = theResultString + m_HtmlString;
            //
            return AppErrorCode.APP_OK;
        }  // End of HTML_Get method.
        //
        public static AppErrorCode HTML_Show(
                                          ref string theResultString
                                          )
        {
            //
            theResultString = theResultString + string.Format("URL={0}\r\n", m_URL);
            //
            //
            theResultString = theResultString + m_HtmlString;
            //
            return AppErrorCode.APP_OK;
        }  // End of HTML_Show method.
        //
        public static AppErrorCode HTML_GetProxy(
                                          ref string theResultString
                                          )
        {
            //
            theResultString = theResultString + string.Format("URL={0}\r\n", m_URL);
            //
            //
            theResultString = theResultString + m_HtmlString;
            //
            return AppErrorCode.APP_OK;
        }  // End of HTML_GetProxy method.
        //
        public static AppErrorCode HTML_GetHttps(
                                          ref string theResultString,
                                          string theURL)
        {
            // Create a request for the URL.

            WebRequest MyHWR;
            // Unlike HTML_Get, this takes the URL as a parameter. Both return APP_Error_Exception
            // on failure.
            WebResponse MyHWResponse;

            //
            theResultString = theResultString + string.Format("URL={0}\r\n", theURL);
            //
            try
            {
                // The Uri constructor throws on a malformed URL, which the catch below reports.
                Uri httpsSite = new Uri(theURL);
                MyHWR = WebRequest.Create(httpsSite);
                MyHWR.Credentials = CredentialCache.DefaultCredentials;
                // Timeout is in milliseconds and covers waiting in GetResponse.
                MyHWR.Timeout = 10000; // 10 Seconds
                //
                MyHWResponse = MyHWR.GetResponse();
                //
                theResultString = theResultString + string.Format("Content length is {0}\r\n", MyHWResponse.ContentLength);
                // On success the output reads URL line, length line, type line, then the page
                // text.
                theResultString = theResultString + string.Format("Content type is {0}\r\n", MyHWResponse.ContentType);
                //
                // Get response from the webpage on the server.
                //
                Stream remoteStream = MyHWResponse.GetResponseStream();
                //
                // Read the response as UTF-8.
                //
                StreamReader MyStreamReader = new StreamReader(remoteStream, Encoding.UTF8);
                //
                m_HtmlString = MyStreamReader.ReadToEnd();
                //
                MyHWResponse.Close();
                MyStreamReader.Close();
            }
            catch (Exception e)
            {
                // Unlike HTML_Get, the message gets no trailing line break; a failure before the
                // body is read leaves m_HtmlString unchanged.
                theResultString = theResultString + e.Message;
                return AppErrorCode.APP_Error_Exception;
            }
            //
            theResultString = theResultString + m_HtmlString;
            //
            return AppErrorCode.APP_OK;
        }  // End of HTML_GetHttps method.
        //
        private static AppErrorCode HTML_GetHttps(
                                          ref string theResult)
        {
            // Create a request for the URL.

            WebRequest MyHWR;
            WebResponse MyHWResponse;

            //
            theResult = theResult + string.Format("URL={0}\r\n", m_URL);
            //
            try
            {
                // Same steps as the public overload, but the address is m_URL used as is, with no
                // prefix added.
                Uri httpsSite = new Uri(m_URL);
                MyHWR = WebRequest.Create(httpsSite);
                MyHWR.Credentials = CredentialCache.DefaultCredentials;
                MyHWR.Timeout = 10000; // 10 Seconds
                //
                MyHWResponse = MyHWR.GetResponse();
                //
                theResult = theResult + string.Format("Content length is {0}\r\n", MyHWResponse.ContentLength);
                theResult = theResult + string.Format("Content type is {0}\r\n", MyHWResponse.ContentType);
                //
                // Get response from the webpage on the server.
                //
                Stream remoteStream = MyHWResponse.GetResponseStream();
                //
                // Read the response as UTF-8.
                //
                StreamReader MyStreamReader = new StreamReader(remoteStream, Encoding.UTF8);
                //
                m_HtmlString = MyStreamReader.ReadToEnd();
                //
                MyHWResponse.Close();
                MyStreamReader.Close();
            }
            catch (Exception e)
            {
                theResult = theResult + e.Message;
                return AppErrorCode.APP_Error_Exception;
            }
            //
            theResult = theResult + m_HtmlString;
            //
            return AppErrorCode.APP_OK;
        }  // End of HTML_GetHttps method.
        //
        public static AppErrorCode HTML_Load(
                                          ref string theResultString
                                          )
        {
            string theFilename;
            //
            OpenFileDialog OldDlg = new OpenFileDialog();
            OldDlg.Filter = "HTML File|*.htm;*.html;*.mht";
            // ShowDialog blocks until the dialog closes; any result but OK leaves m_HtmlString and
            // the caller's text untouched.
            DialogResult MyDialogResult = OldDlg.ShowDialog();
            AppErrorCode MyResult;
            //
            if (MyDialogResult == DialogResult.OK)
            {
                MyResult = AppErrorCode.APP_OK;
                theFilename = OldDlg.FileName;
                // The whole file replaces the stored page; read errors are not caught here and
                // reach the caller.
                m_HtmlString = File.ReadAllText(theFilename);
                theResultString = theResultString + m_HtmlString;
            }
            else
            {
                // This code signals that no file was chosen.
                MyResult = AppErrorCode.APP_Error_NoFilename;
            }
            return (MyResult);
        }
        //
        public static AppErrorCode HTML_Save(
                                          ref string theResultString
                                          )
        {
            string theFilename;
            //
            SaveFileDialog HTMLDlg = new SaveFileDialog();
            HTMLDlg.Filter = "HTML File|*.htm;*.html;*.mht";
            DialogResult MyDialogResult = HTMLDlg.ShowDialog();
            AppErrorCode MyResult;
            //
            if (MyDialogResult == DialogResult.OK)
            {
                MyResult = AppErrorCode.APP_OK;
                theFilename = HTMLDlg.FileName;
                // WriteAllText creates or overwrites the chosen file with the stored page; saving
                // does not change the caller's string.
                File.WriteAllText(theFilename, m_HtmlString);
            }
            else
            {
                MyResult = AppErrorCode.APP_Error_NoFilename;
            }
            return (MyResult);
        }

    }  // End of HTML class.
}  // End of namespace.
