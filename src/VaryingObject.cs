/*
 * ListenableProperty values that move by a fixed step on increment, raising OnChange through the
 * Value setter. The Limited forms clamp to lowerBound and upperBound after each step. The Int
 * forms also read the value floored to an int.
 */
using UnityEngine;

abstract public class VaryingObject<T> : ListenableProperty<T> {
	public abstract void increment();
}

[System.Serializable]
public class VaryingInt : VaryingObject<int> {
	public int incrementValue;

	public override void increment () {
		Value += incrementValue;
	}
}

[System.Serializable]
public class VaryingFloat : VaryingObject<float> {
	public float incrementValue;

	public override void increment () {
		Value += incrementValue;
	}
}

[System.Serializable]
public class VaryingFloatLimited : VaryingFloat {
	public float upperBound;
	public float lowerBound;
	
	public override void increment () {
		base.increment();
		// OnChange fires twice here: with Value 9.5, step 1 and upperBound 10, it fires 9.5→10.5,
		// then 10.5→10.
		Value = Mathf.Clamp( Value, lowerBound, upperBound);
	}
}

[System.Serializable]
public class VaryingFloatInt : VaryingFloat {
	public int integerValue() {
		// FloorToInt rounds down, so -0.5 gives -1.
		return Mathf.FloorToInt(Value);
	}
}

[System.Serializable]
public class VaryingFloatIntLimited : VaryingFloatLimited {
	public int integerValue() {
		return Mathf.FloorToInt(Value);
	}
}
