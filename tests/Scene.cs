using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in engine's state is static, as Unity's is, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The host's part in a test: a fresh scene, wired objects, frames and messages.</summary>
public abstract class Scene
{
	protected Scene()
	{
		Application.LoadLevel("test");
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Application.quitRequested = false;
	}

	/// <summary>
	/// A new object holding the script and a sound. Each empty field of the script is wired as a scene
	/// wires it: an object named as the field, with a body, collider, sound, animation and particle
	/// system, or a texture or material named as the field.
	/// </summary>
	protected static T Add<T>(string name = "script") where T : Component, new()
	{
		var holder = new GameObject(name);
		var script = holder.AddComponent<T>();
		holder.AddComponent<AudioSource>();
		foreach (var field in typeof(T).GetFields())
		{
			var type = field.FieldType;
			if (field.GetValue(script) != null) continue;
			if (type == typeof(Texture)) field.SetValue(script, new Texture { name = field.Name });
			if (type == typeof(Material)) field.SetValue(script, new Material { name = field.Name });
			if (type != typeof(GameObject) && !type.IsSubclassOf(typeof(Component))) continue;
			var go = new GameObject(field.Name);
			go.AddComponent<Rigidbody>();
			go.AddComponent<Collider>();
			go.AddComponent<AudioSource>();
			go.AddComponent<Animation>();
			go.AddComponent<ParticleSystem>();
			if (type == typeof(Text)) go.AddComponent<Text>();
			field.SetValue(script, type == typeof(GameObject) ? go
				: typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type).Invoke(go, null));
		}
		return script;
	}

	protected static Rigidbody Body(string name, float x, float y, float z)
	{
		var body = new GameObject(name);
		body.AddComponent<Collider>();
		body.transform.position = new Vector3(x, y, z);
		return body.AddComponent<Rigidbody>();
	}

	protected static void Run(float seconds)
	{
		for (float played = 0; played < seconds; played += 1f / 30) PlayerLoop.Frame(1f / 30);
	}

	protected static void Frame() => PlayerLoop.Frame(1f / 30);

	protected static void Near(Vector3 expected, Vector3 actual) =>
		Assert.True(Vector3.Distance(expected, actual) < 1e-4f, $"expected {expected}, got {actual}");

	protected static bool Playing(Object holder) =>
		(holder as GameObject ?? ((Component)holder).gameObject).GetComponent<AudioSource>().isPlaying;

	protected static void Touch(Component script, Component other, string message = "OnCollisionEnter") =>
		script.gameObject.SendMessage(message, message == "OnCollisionEnter"
			? new Collision(other.GetComponent<Collider>()) : other.GetComponent<Collider>());
}
