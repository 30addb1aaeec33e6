/*
 * Gives the program one shared NLog logger behind a static Default instance, with Debug, Info,
 * Trace, Error and Fatal methods that each forward straight to it. The static constructor builds
 * that instance once, before any member of the class is first used, and the constructor is
 * private, so callers cannot create their own. Each level has a format-string overload that passes
 * its arguments through unchanged and an exception overload that logs the exception with a plain
 * message.
 */
namespace NORRAREL.SecurityCenter.Core
{
    using System;

    public class ScNLogger
    {
        /// <summary>
        /// Wrapped NLog logger that every level method writes through. It is readonly, so it stays
        /// fixed after construction.
        /// </summary>
        private readonly NLog.Logger _logger;
        /// <summary>
        /// Backing store for Default, assigned only by the static constructor through the private
        /// setter.
        /// </summary>
        private static ScNLogger defaultLogger;

        static ScNLogger()
        {
            // GetCurrentClassLogger names the logger after the calling class, here ScNLogger, so
            // all output shares that one logger name and its configured rules.
            Default = new ScNLogger(NLog.LogManager.GetCurrentClassLogger());
        }

        private ScNLogger(NLog.Logger logger)
        {
            this._logger = logger;
        }

        /// <summary>
        /// The setter is private, so callers can read the shared instance but cannot replace it.
        /// </summary>
        public static ScNLogger Default
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return defaultLogger;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set
            {
                defaultLogger = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Debug(string message, params object[] args)
        {
            this._logger.Debug(message, args);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Debug(Exception ex, string message)
        {
            // The exception overloads pass an empty argument array, so the message has no format
            // arguments. To use format arguments, call the string overload, which does not log the
            // exception.
            this._logger.Debug(ex, message, new object[0]);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Info(string message, params object[] args)
        {
            this._logger.Info(message, args);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Info(Exception ex, string message)
        {
            this._logger.Info(ex, message, new object[0]);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Trace(string message, params object[] args)
        {
            this._logger.Trace(message, args);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Trace(Exception ex, string message)
        {
            this._logger.Trace(ex, message, new object[0]);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Error(string message, params object[] args)
        {
            this._logger.Error(message, args);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Error(Exception ex, string message)
        {
            this._logger.Error(ex, message, new object[0]);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Fatal(string message, params object[] args)
        {
            this._logger.Fatal(message, args);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Fatal(Exception ex, string message)
        {
            this._logger.Fatal(ex, message, new object[0]);
        }
    }
}
