namespace VELVATEC.GPS
{
	/// <summary>
	/// Represents the method that handles events containing speed information.
	/// </summary>
	/// <param name="sender">An object which raised the event</param>
	/// <param name="e">Data on updated events.</param>
	public delegate void SpeedDataHandler(object sender, SpeedEventArgs e);
}
