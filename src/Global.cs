using Microsoft.Extensions.Logging;

namespace ZenriVel.DotNetShared;

public static class Global {
    /// <summary>
    /// Makes the loggers of this library; they write to the console.
    /// </summary>
    public static ILoggerFactory LogFactory { get; } = LoggerFactory.Create(builder => builder.AddConsole());
}
