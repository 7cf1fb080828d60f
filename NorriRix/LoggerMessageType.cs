namespace NorriRix {
	/// <summary>
	///   Logger types
	/// </summary>
	public enum LoggerMessageType {
		/// <summary>
		/// Severity attached to each log message.
		/// </summary>
		Error,
		Warning,
		Information
	}
}
