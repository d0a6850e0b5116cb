// Stand-in for Unity's object model (Object, Component, Behaviour, MonoBehaviour, GameObject,
// Transform): a plain replacement so that the game's scripts run without the engine. Messages,
// coroutines and InvokeRepeating go through PlayerLoop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		readonly List<(IEnumerator body, float due)> routines = new List<(IEnumerator, float)>();

		/// <summary>Runs the coroutine at once up to its first yield; PlayerLoop resumes it.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
		}

		public void StopAllCoroutines()
		{
			routines.Clear();
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			StartCoroutine(Repeat(methodName, time, repeatRate));
		}

		IEnumerator Repeat(string methodName, float time, float repeatRate)
		{
			yield return new WaitForSeconds(time);
			while (true)
			{
				Send(methodName);
				yield return new WaitForSeconds(repeatRate);
			}
		}

		internal void Resume()
		{
			foreach (var routine in routines.ToList())
				if (Time.time >= routine.due && gameObject.live)
				{
					routines.Remove(routine);
					StartCoroutine(routine.body);
				}
		}

		/// <summary>Calls the method of that name, as Unity sends a message, while the object is live.</summary>
		internal void Send(string message, params object[] args)
		{
			var method = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
			if (method != null && gameObject.live)
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			PlayerLoop.scene.Add(this);
		}

		public Transform transform { get; }

		public bool activeSelf { get; private set; } = true;

		/// <summary>Active and in the current scene: only such an object gets messages.</summary>
		internal bool live => activeSelf && PlayerLoop.scene.Contains(this);

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>For the host: sends a message such as OnTriggerEnter to every script of this object.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
				behaviour.Send(methodName, value);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 up => rotation * Vector3.up;

		public Vector3 right => rotation * new Vector3(1, 0, 0);

		public Vector3 forward => rotation * new Vector3(0, 0, 1);

		/// <summary>Turns forward towards the target, keeping world up: a yaw about y after a pitch about x.</summary>
		public void LookAt(Transform target)
		{
			var direction = target.position - position;
			direction = direction * (1 / direction.magnitude);
			float yaw = MathF.Atan2(direction.x, direction.z) / 2, pitch = -MathF.Asin(direction.y) / 2;
			rotation = new Quaternion(MathF.Cos(yaw) * MathF.Sin(pitch), MathF.Sin(yaw) * MathF.Cos(pitch),
				-MathF.Sin(yaw) * MathF.Sin(pitch), MathF.Cos(yaw) * MathF.Cos(pitch));
		}
	}
}
