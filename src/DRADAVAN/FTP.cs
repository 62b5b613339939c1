/*
 * Downloads one file over FTP with an anonymous login, using the given e-mail as password. It
 * appends the file text and then the server's status line to the caller's string, and failures
 * throw to the caller.
 */
using System.Net;
using System.IO;

namespace DRADAVAN
{
    public class FTP
    {
        public static void FTP_GetWeb(
                            ref string theResult,
                            string theURL,
                            string theEMAIL = "logger@mail.example"
                            )
        {
            FtpWebRequest MyRequest = (FtpWebRequest) WebRequest.Create(theURL);
            MyRequest.Method = WebRequestMethods.Ftp.DownloadFile;
            MyRequest.Credentials = new NetworkCredential("anonymous", theEMAIL);

            FtpWebResponse MyResponse = (FtpWebResponse)MyRequest.GetResponse();

            Stream MyResponseStream = MyResponse.GetResponseStream();

            StreamReader MyStreamReader = new StreamReader(MyResponseStream);
            theResult = theResult + MyStreamReader.ReadToEnd();

            // The status text follows the file body with no separator between them.
            theResult = theResult + MyResponse.StatusDescription;

            MyStreamReader.Close();
            MyResponse.Close();
        }

    }
}
