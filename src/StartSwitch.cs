using UnityEngine;
using CoreStates;

/// <summary>
/// Start button: switching it off starts the run.
/// </summary>
public class StartSwitch : Switch
{
	public Core core;
	
	protected override bool Off()
	{
		// Works only in Started. The button then hides itself, so it can be used once per scene.
		if (!core.Machine.IsCurrently<Started>())
			return false;
		base.Off();
		core.Machine.Switch<Running>();
		gameObject.SetActive(false);
		return true;
	}
}
