/*
 * Unity property attribute that stores one fixed float given at construction.
 */
using UnityEngine;

public sealed class FloatValueAttribute : PropertyAttribute {
	public readonly float value;
	public FloatValueAttribute (float value) {
		this.value = value;
	}
}
