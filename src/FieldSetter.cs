/*
 * Writes numbers into non-public instance fields of a wrapped object, bounded by attributes
 * declared on those fields. Each setter turns a selector lambda such as x => x.speed into a member
 * name, finds the field by reflection, reads its attribute, then writes the adjusted value through
 * FieldInfo.SetValue.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using UnityEngine;

public class FieldSetter<T> where T : class, new() {
	private readonly T target;

	public void SetClamped<U>(Expression<Func<T, U>> fieldSelector, float value) {
		FieldInfo fieldInfo = GetInstanceField(GetMemberName(fieldSelector));
		RangeAttribute rangeAttribute = GetAttribute<RangeAttribute>(fieldInfo);
		// Example: with Range(0, 10), 12 is stored as 10.
		fieldInfo.SetValue(target, Mathf.Clamp(value, rangeAttribute.min, rangeAttribute.max));
	}

	public void SetClamped<U>(Expression<Func<T, U>> fieldSelector, int value) {
		FieldInfo fieldInfo = GetInstanceField(GetMemberName(fieldSelector));
		RangeAttribute rangeAttribute = GetAttribute<RangeAttribute>(fieldInfo);
		// Clamping runs in float and truncates back; Range(1, 5) turns 7 into 5.
		fieldInfo.SetValue(target, (int)Mathf.Clamp(value, rangeAttribute.min, rangeAttribute.max));
	}

	public void SetAtLeast<U>(Expression<Func<T, U>> fieldSelector, int value) {
		FieldInfo fieldInfo = GetInstanceField(GetMemberName(fieldSelector));
		// The attribute's value is a floor: 2 against 3.5 gives 3.5, cast to 3.
		fieldInfo.SetValue(target, (int)Mathf.Max(value, GetAttribute<FloatValueAttribute>(fieldInfo).value));
	}

	public void SetAtLeast<U>(Expression<Func<T, U>> fieldSelector, float value) {
		FieldInfo fieldInfo = GetInstanceField(GetMemberName(fieldSelector));
		fieldInfo.SetValue(target, Mathf.Max(value, GetAttribute<FloatValueAttribute>(fieldInfo).value));
	}

	public FieldSetter(T target) {
		this.target = target;
	}

	public A GetAttribute<A>(FieldInfo field) where A : Attribute {
		return (A)Attribute.GetCustomAttribute(field, typeof(A));
	}

	public string GetMemberName<U>(Expression<Func<T, U>> fieldSelector) {
		// Only a plain member access body matches; x => x.a + 1 throws.
		if (fieldSelector.Body is MemberExpression {
			Member: var member
		}) {
			return member.Name;
		}

		throw new InvalidOperationException("Member expression expected");
	}

	public FieldInfo GetInstanceField(string fieldName) {
		// Searches non-public instance fields only; anything else yields null.
		return typeof(T).GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic);
	}
}
