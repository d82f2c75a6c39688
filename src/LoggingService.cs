/*
 * Asynchronous service that, once initialized, forwards every Unity log message to the fabl
 * logger, mapping Unity's log type to a fabl level and appending the stack trace for warnings,
 * errors and exceptions.
 */
using UnityEngine;

public class LoggingService : IAsyncService
{
    private readonly ConfigService _configService;

    public LoggingService(ConfigService configService)
    {
        _configService = configService;
    }

    public void Initialize(System.Action<IAsyncService> onInitialized)
    {
        Application.logMessageReceived += onLog;

        // Subscribing is immediate, so initialization completes synchronously within this call.
        onInitialized(this);
    }

    private void onLog(string condition, string stacktrace, LogType type)
    {
        switch (type)
        {
            case LogType.Log:
                DesperateDevs.Logging.fabl.Debug(condition);
                break;
            case LogType.Warning:
                DesperateDevs.Logging.fabl.Warn(condition + "\n" + stacktrace);
                break;
            case LogType.Error:
                DesperateDevs.Logging.fabl.Error(condition + "\n" + stacktrace);
                break;
            case LogType.Exception:
                DesperateDevs.Logging.fabl.Fatal(condition + "\n" + stacktrace);
                break;
            case LogType.Assert:
                // Assert messages go out at Info level without their stack trace.
                DesperateDevs.Logging.fabl.Info(condition);
                break;
        }
    }
}
