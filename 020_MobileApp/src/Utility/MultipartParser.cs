/*
 * Buffers a whole multipart/form-data body in memory and splits it into parts inside the
 * constructor, so every property is set once the constructor returns. The first line of the body
 * is taken as the delimiter and is searched for as raw bytes. Each part's headers are read with
 * case-insensitive regexes. A part with filename= fills the file fields, and every other part
 * becomes a name and UTF-8 text pair.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using MobileApp.Model;

namespace MobileApp.Utility
{
    /// <summary>
    /// Reads a multipart/form-data request body. Plain fields go to MyContents; the part that
    /// carries a filename gives Filename and FileContents. requestData keeps the whole raw body.
    /// Success is false when the body has no boundary line or no parts.
    /// </summary>
    public class MultipartParser
    {
        public MultipartParser(Stream stream)
        {
            MyContents = new List<MyContent>();
            using (MemoryStream ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                requestData = ms.ToArray();
            }
            Parse(requestData);
        }

        public bool Success { get; set; }
        public List<MyContent> MyContents { get; set; }
        public byte[] requestData { get; set; }
        public byte[] FileContents { get; set; }
        public string Filename { get; set; }
        public string ContentType { get; set; }

        private void Parse(byte[] data)
        {
            int lineEnd = IndexOf(data, Encoding.ASCII.GetBytes("\r\n"), 0);
            // If there is no CRLF, lineEnd is -1, and a first line not starting with "--" is
            // rejected; in both cases Success stays false.
            if (lineEnd <= 2 || data[0] != '-' || data[1] != '-')
            {
                return;
            }
            byte[] delimiter = new byte[lineEnd];
            Array.Copy(data, delimiter, lineEnd);
            byte[] headerEnd = Encoding.ASCII.GetBytes("\r\n\r\n");

            // Worked trace for "--XY\r\nH\r\n\r\nhi\r\n--XY--": lineEnd is 4 and the first part
            // starts at 6. The next delimiter is at 15 and the header end at 7, so the body is 15
            // - 11 - 2 = 2 bytes, "hi".
            int partStart = lineEnd + 2;
            while (partStart < data.Length)
            {
                int next = IndexOf(data, delimiter, partStart);
                if (next < 0)
                {
                    break;
                }
                int headersEnd = IndexOf(data, headerEnd, partStart);
                // A part with no blank line before the next delimiter is skipped and does not set
                // Success.
                if (headersEnd > 0 && headersEnd < next)
                {
                    string headers = Encoding.UTF8.GetString(data, partStart, headersEnd - partStart);
                    int bodyStart = headersEnd + 4;
                    int bodyLength = next - bodyStart - 2; // the CRLF before the delimiter
                    if (bodyLength < 0)
                    {
                        bodyLength = 0;
                    }
                    byte[] body = new byte[bodyLength];
                    Array.Copy(data, bodyStart, body, 0, bodyLength);

                    string name = Header(headers, @"name=""([^""]*)""");
                    string fileName = Header(headers, @"filename=""([^""]*)""");
                    // An empty filename="" still counts as a file part, because only a missing
                    // attribute gives null; with several file parts, the last one wins.
                    if (fileName != null)
                    {
                        Filename = fileName;
                        FileContents = body;
                        ContentType = Header(headers, @"Content-Type:\s*([^\r\n]*)");
                    }
                    else
                    {
                        MyContents.Add(new MyContent { PropertyName = name, StringData = Encoding.UTF8.GetString(body) });
                    }
                    Success = true;
                }
                partStart = next + delimiter.Length;
                // A delimiter followed by "--" closes the body; in the trace above, bytes 19 and
                // 20 end the loop.
                if (partStart + 1 < data.Length && data[partStart] == '-' && data[partStart + 1] == '-')
                {
                    break;
                }
                // Steps over the CRLF after an ordinary delimiter.
                partStart += 2;
            }
        }

        private static string Header(string headers, string pattern)
        {
            Match m = Regex.Match(headers, pattern, RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value : null;
        }

        private static int IndexOf(byte[] data, byte[] search, int start)
        {
            // Returns the first match at or after start, or -1 when the remaining bytes are too
            // short.
            for (int i = start; i <= data.Length - search.Length; i++)
            {
                int j = 0;
                while (j < search.Length && data[i + j] == search[j])
                {
                    j++;
                }
                if (j == search.Length)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
