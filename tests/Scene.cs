using UnityEngine;
using Xunit;

// The game's objects share Unity's static state (screen, prefs, ads), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Makes an object the way a scene holds it: named, with one component.
/// </summary>
static class Scene {
	public static T Make<T>(string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}
}
