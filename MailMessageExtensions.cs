/*
 * Turns a MailMessage into raw message text by driving the framework's non-public mail writer
 * through reflection. A writer is built over an in-memory stream, the message writes itself into
 * it, the writer is closed so its output is finished, and the buffered bytes are decoded.
 */
using System.IO;
using System.Net.Mail;
using System.Reflection;
using System.Text;

namespace ZaldeVel
{
    internal static class MailMessageExtensions
    {
        internal static string ToEml(this MailMessage message)
        {
            // The writer type is not public, so it is found by its full name in the assembly that
            // holds SmtpClient.
            var mailWriterType = typeof(SmtpClient).Assembly.GetType("System.Net.Mail.MailWriter");

            using (var stream = new MemoryStream())
            {
                var mailWriterConstructor = mailWriterType.GetConstructor(
                    BindingFlags.NonPublic | BindingFlags.Instance,
                    null,
                    new[] { typeof(Stream) },
                    null);
                var mailWriter = mailWriterConstructor.Invoke(new object[] { stream });

                var sendMethod = typeof(MailMessage).GetMethod(
                    "Send",
                    BindingFlags.NonPublic | BindingFlags.Instance);
                // The argument array must match the non-public Send signature exactly, or Invoke
                // throws.
                sendMethod.Invoke(message, BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { mailWriter, true, true }, null);

                var closeMethod = mailWriter.GetType().GetMethod(
                    "Close",
                    BindingFlags.NonPublic | BindingFlags.Instance);
                // Closing finishes the writer's output before the bytes are read;
                // MemoryStream.ToArray still works after the stream is closed.
                closeMethod.Invoke(
                    mailWriter,
                    BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Instance,
                    null,
                    new object[0],
                    null);

                // Decodes as UTF-8, since the message is written with Unicode allowed.
                return Encoding.UTF8.GetString(stream.ToArray());
            }            
        }
    }
}
