namespace NativeDialogModes
{
	/// <summary>
	/// Represents the modes available for the native dialog.
	/// </summary>
	public enum eModes
	{
		/// <summary>
		/// Explicit values keep each mode's number fixed if the order changes.
		/// </summary>
		WEBVIEW_DIALOG_MODE = 0,
		FAST_APP_SWITCH_SHARE_DIALOG = 1
	}
}
