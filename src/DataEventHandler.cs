/// <summary>
/// Signature for handlers that receive an AttributeEndEditEventArgs along with the raising object.
/// </summary>
public delegate void DataEventHandler(object sender, AttributeEndEditEventArgs e);
