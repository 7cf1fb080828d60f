namespace NorriRix {
	/// <summary>
	///   Modes in which the Logger can write log messages
	/// </summary>
	public enum LoggerModes {
		/// <summary>
		/// Selects which log messages the Logger writes.
		/// </summary>
		Debug,
		Release
	}
}
