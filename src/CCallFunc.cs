using System.Collections;

/// <summary>
/// Calls its callback when its turn in the sequence comes.
/// </summary>
public class CCallFunc : CAction
{
	public delegate void CallBack();
	private CallBack m_callBack;

	public void actionWithCallBack(CallBack callback)
	{
		m_callBack = callback;
	}

	internal override IEnumerator Run()
	{
		m_callBack();
		yield break;
	}
}
