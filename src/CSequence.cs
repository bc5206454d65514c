using System.Collections;

/// <summary>
/// Runs its actions one after another, each starting when the one before has finished.
/// </summary>
public class CSequence : CAction
{
	private CAction[] m_actions;

	public void actionWithActions(params CAction[] actions)
	{
		m_actions = actions;
	}

	public void runAction()
	{
		StartCoroutine(Run());
	}

	internal override IEnumerator Run()
	{
		foreach (CAction action in m_actions)
		{
			IEnumerator step = action.Run();
			while (step.MoveNext())
			{
				yield return step.Current;
			}
		}
	}
}
