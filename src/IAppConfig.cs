/*
 * Config values for the target frame rate and for the logging host and port.
 */
using GameKit;

[Config]
public interface IAppConfig {

	int targetFrameRate { get; }
	string loggingHost { get; }
	int loggingPort { get; }
	
}
