// Test helper: builds objects as a scene holds them, each inspector reference filled with an object of its own.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scene
{
	static Dictionary<FieldInfo, object> statics;

	// A new game: the engine reset, and every static of the game's classes back to its first value,
	// whatever an earlier test left in it.
	public static void Reset()
	{
		Host.Reset();
		if (statics == null)
		{
			statics = new Dictionary<FieldInfo, object>();
			foreach (Type t in typeof(Game).Assembly.GetTypes())
				foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly)
						statics[f] = Copy(f.GetValue(null));
		}
		foreach (KeyValuePair<FieldInfo, object> p in statics)
			p.Key.SetValue(null, Copy(p.Value));
	}

	static object Copy(object value)
	{
		return value is Array a ? a.Clone() : value;
	}

	static readonly MethodInfo AddComponent = typeof(GameObject).GetMethod("AddComponent");

	public static Component Add(GameObject go, Type type)
	{
		return (Component)AddComponent.MakeGenericMethod(type).Invoke(go, null);
	}

	// A new object carrying T (under parent, if given), whose fields set() fills first and whose other
	// empty public fields of engine or NGUI types are filled as Wire does.
	public static T Make<T>(Action<T> set = null, Component parent = null) where T : Component, new()
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.SetActive(false);
		T c = go.AddComponent<T>();
		if (set != null)
			set(c);
		Wire(c);
		if (parent != null)
			go.transform.SetParent(parent.transform);
		go.SetActive(true);
		return c;
	}

	// Fills c's null public fields: a GameObject, a component on an object of its own (a panel with
	// its TweenScale), and arrays of those with length items.
	public static void Wire(Component c, int length = 20)
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
		{
			object v = f.GetValue(f.IsStatic ? null : c);
			if (v is UnityEngine.Object o ? o != null : v != null)
				continue;
			Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
			if (!Fillable(t))
				continue;
			if (f.FieldType.IsArray)
			{
				Array a = Array.CreateInstance(t, length);
				for (int i = 0; i < length; i++)
					a.SetValue(New(t, f.Name + i), i);
				f.SetValue(f.IsStatic ? null : c, a);
			}
			else
				f.SetValue(f.IsStatic ? null : c, New(t, f.Name));
		}
	}

	static bool Fillable(Type t)
	{
		return t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && t.Assembly == typeof(GameObject).Assembly);
	}

	static object New(Type t, string name)
	{
		GameObject go = new GameObject(name);
		if (t == typeof(GameObject))
			return go;
		if (t == typeof(UIPanel))
			go.AddComponent<TweenScale>();
		return Add(go, t);
	}
}
