// Stands in for the CF feature framework's library (CFFeatureLib), which is not in this repo.
using System;

namespace CFFeatureLib
{
    /// <summary>
    /// An error of a feature; the message is a key such as "formatError", shown as it is.
    /// </summary>
    public class CFFeatureException : Exception
    {
        public CFFeatureException(string message)
            : base(message)
        {
        }
    }
}
