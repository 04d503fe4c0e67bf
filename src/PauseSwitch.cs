using UnityEngine;
using CoreStates;

/// <summary>
/// Pause button that moves the core machine between Running and Paused.
/// </summary>
public class PauseSwitch : Switch
{
	public Core core;
	
	/// <summary>
	/// Switches only after the machine has started and only when it is in From. Otherwise it does
	/// nothing.
	/// </summary>
	public void SwitchFromTo<From, To>()
	{
		if (core.Machine.IsStarted && core.Machine.IsCurrently<From>())
			core.Machine.Switch<To>();
	}
	
	/// <summary>
	/// Returns false outside Paused without calling the base, so the switch state stays as it was.
	/// </summary>
	protected override bool On()
	{
		if (!core.Machine.IsCurrently<Paused>())
			return false;
		base.On();
		SwitchFromTo<Paused, Running>();
		return true;
	}
	
	/// <summary>
	/// Pauses only from Running. In any other state it returns false and leaves the switch
	/// unchanged.
	/// </summary>
	protected override bool Off()
	{
		if (!core.Machine.IsCurrently<Running>())
			return false;
		base.Off();
		SwitchFromTo<Running, Paused>();
		return true;
	}
}
