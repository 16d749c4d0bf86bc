/*
 * Declares a logger that implements Prisarix.Common.Logging.ILogger, with no members of its own.
 */
namespace Prisarix.CadInterop;

internal sealed class Logger : Prisarix.Common.Logging.ILogger
{
}
