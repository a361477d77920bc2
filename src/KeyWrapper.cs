using System.Windows.Forms;

/// <summary>
/// wraps a Keys value so that it can key a Hashtable; two wrappers are equal when their keys are
/// </summary>
class KeyWrapper
{
	private Keys m_Key;

	internal KeyWrapper(Keys key)
	{
		m_Key = key;
	}

	public override bool Equals(object obj)
	{
		KeyWrapper other = obj as KeyWrapper;
		return other != null && other.m_Key == m_Key;
	}
	public override int GetHashCode()
	{
		return m_Key.GetHashCode();
	}
}
