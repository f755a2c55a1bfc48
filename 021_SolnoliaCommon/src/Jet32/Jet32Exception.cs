/*
 * An IOException that carries a Jet32 error code and a description of it. The two-argument
 * constructor asks the Jet32 library for the description text, while the three-argument one takes
 * the description as given.
 */
using System.IO;
using System.Text;

namespace Solnolia.Common.Jet32
{
    using Solnolia.Common.Properties;

    public class Jet32Exception : IOException
    {
        public Jet32Exception(string message, uint lastError)
            : this(message, lastError, string.Empty)
        {
            // The chained constructor first sets Description to empty. It is then replaced by the
            // library's text, which is written into a builder with room for 1024 characters.
            var sb = new StringBuilder();
            sb.EnsureCapacity(1024);
            Jet64DotNet.Jet32.Jet32GetErrorDescriptionW(lastError, sb);
            Description = sb.ToString();
        }

        public Jet32Exception(string message, uint lastError, string description)
            : base(message)
        {
            LastError = lastError;
            Description = description;
        }

        public uint LastError { get; private set; }
        public string Description { get; private set; }

        public string LastErrorAsString => string.Format(Resources.ErrorMsg_Jet32Error, LastError);

        public string MessageAndErrorCode => $"{Message} ({LastErrorAsString})";

        public override string ToString()
        {
            return $"{Message}: {Description} ({LastErrorAsString})";
        }
    }
}
