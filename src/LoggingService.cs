using DesperateDevs.Logging;

/// <summary>
/// The fabl loggers write to stdout. No remote appender is attached, so nothing connects to the
/// configured logging host; the endpoint is only reported.
/// </summary>
public class LoggingService {

    readonly DesperateDevs.Logging.Logger _logger = fabl.GetLogger(typeof(LoggingService).FullName);

    public LoggingService(ConfigService configService) {
        var appConfig = configService.appConfig;
        if (!string.IsNullOrEmpty(appConfig.loggingHost)) {
            _logger.Debug("Logging to stdout; remote endpoint " + appConfig.loggingHost + ":" + appConfig.loggingPort + " not attached");
        }
    }
}
