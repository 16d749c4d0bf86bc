namespace Prisarix.CadInterop;

/// <summary>The logger that the bridge hands its services; they log nothing through it yet.</summary>
internal sealed class Logger : Prisarix.Common.Logging.ILogger
{
}
