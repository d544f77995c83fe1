namespace VELVATEC.GPS
{
	/// <summary>
	/// Represents the method that handles events containing position data.
	/// </summary>
	/// <param name="e">The positional data information.</param>
	/// <param name="sender">The object which raised the event.</param>
	public delegate void PositionDataHandler(object sender, PositionEventArgs e);
}
