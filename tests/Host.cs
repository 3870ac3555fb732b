using System.Drawing;
using UnityEngine;

// Does Unity's part for the tests: builds objects and sets a frame's time and input.
static class Host {
	public static T Add<T>(string tag = null) where T : Component, new() {
		return new GameObject { tag = tag }.AddComponent<T>();
	}

	// A T beside a GUITexture that covers the screen from (0, 0) to (10, 10).
	public static T Button<T>() where T : Component, new() {
		GUITexture texture = Add<GUITexture>();
		texture.pixelInset = new RectangleF(0, 0, 10, 10);
		return texture.gameObject.AddComponent<T>();
	}

	public static Touch Touch(TouchPhase phase, float x = 5, float y = 5) {
		return new Touch { phase = phase, position = new Vector2(x, y) };
	}

	public static void Frame(float time, params Touch[] touches) {
		Time.time = time;
		Input.current = touches;
		Input.keyDown = null;
	}
}
