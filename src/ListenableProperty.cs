/*
 * A value that raises OnChange with the old and new value on every assignment, even an unchanged
 * one; the three subclasses are serializable concrete forms.
 */
using UnityEngine;
using System;

public class ListenableProperty<T> {
	public delegate void PropertyChange(T oldV, T newV);
	
	public event PropertyChange OnChange;
	
	public T initial;
	private T v;
	
	public T Value {
		get {
			return v;
		}
		set {
			T old = v;
			v = value;
			if( OnChange != null ) {
				OnChange( old, v );
			}
		}
	}
	
	/// <summary>
	/// This fires OnChange, from default(T) on a first call, to initial.
	/// </summary>
	public void Start() {
		Value = initial;
	}
}

[Serializable]
public class LInt : ListenableProperty<int> {}

[Serializable]
public class LFloat : ListenableProperty<float> {}

[Serializable]
public class LBool : ListenableProperty<bool> {}
