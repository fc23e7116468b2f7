/*
 * Logging contract with plain and important levels, each with or without a context Type.
 */
using System;

namespace GarriNix.General
{
    public interface ILogger
    {
        void Log(string message);
        void LogImportant(string message);
        void Log(Type context, string message);
        void LogImportant(Type context, string message);
        /// <summary>
        /// The exception argument is optional and defaults to null.
        /// </summary>
        void LogError(Type context, string message, Exception e = null);
    }
}
